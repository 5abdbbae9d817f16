/*
 * Supplies localized captions for ASP.NET pages from an XML file whose path comes from the
 * pathLanguage app setting. getResource loads the file into a DataSet and keeps it in the
 * application cache with a file dependency, so editing the file evicts the copy and the next call
 * reloads it. getLabel finds a form and label pair in the label table, then the child row for the
 * current UI culture, throwing when either is missing. updateResourceControls applies getLabel to
 * a control collection, using the page's type name as the form name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Configuration;
using System.Threading;
using System.Web.UI.WebControls;

namespace Calnonex.Util.Common
{
	public sealed class LanguageRes
	{
	    public LanguageRes()
	    {
	    }
	    
		/// <summary>
		/// Recupera os dados no cache
		/// </summary>
		/// <returns>XML</returns>
		private static DataSet getResource()
		{
			DataSet objLanguageRes = (DataSet)HttpContext.Current.Cache["LanguageRes"];

			if(objLanguageRes == null)
			{
				// MapPath turns the configured virtual path into a physical one; this requires a
				// live HttpContext.
				string pathLanguage = HttpContext.Current.Server.MapPath(ConfigurationSettings.AppSettings["pathLanguage"]);
				
				objLanguageRes = new DataSet();
				try
				{
					// Any read failure, such as a missing file or malformed XML, becomes a generic
					// exception and nothing is cached.
					objLanguageRes.ReadXml(pathLanguage);
				}
				catch
				{
					throw new Exception("Arquivo Resource não encontrado.");
				}
			
				// Adiciona o arquivo ao cache
				HttpContext.Current.Cache.Insert("LanguageRes",objLanguageRes,new CacheDependency(pathLanguage));
			}
			
			return objLanguageRes;
		}

		private static string escapeFilter(string value)
		{
			// Doubles single quotes so a value like d'agua stays inside the quoted literal of the
			// RowFilter expression; null stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Recupera o Label de um determinado formulario.
		/// </summary>
		/// <param name="strFormulario">Nome do Formulario</param>
		/// <param name="strLabel">Nome do Label</param>
		/// <returns>Retorna o Caption do Label passado</returns>
		public static string getLabel(string strFormulario, string strLabel)
		{
			// Culture name such as pt-BR, matched against the idioma column of the child rows.
			string Lingua = Thread.CurrentThread.CurrentUICulture.Name;
			string val = "";
			
			// recupera os dados do XML na memoria.
			DataSet objLanguageRes = getResource();
			
			DataView dvLabel = new DataView(objLanguageRes.Tables["label"]);
			
			// defini o filtro
			dvLabel.RowFilter = "Formulario='" + escapeFilter(strFormulario) + "' AND Label = '" + escapeFilter(strLabel) +"' ";

			if(dvLabel.Count>0)
			{
				// Follows the label_lingua relation of the loaded DataSet from the first matching
				// label; other matches are ignored.
				DataView dvLabel_Lingua = dvLabel[0].CreateChildView("label_lingua");
				dvLabel_Lingua.RowFilter = "idioma='" + Lingua + "'";
				
				if(dvLabel_Lingua.Count>0)
				{
					val = dvLabel_Lingua[0]["valor"].ToString();
				}
				else
				{
					throw new Exception("Não foi encontrado nenhum valor para a cultura " + Lingua + " com Label " + strLabel + "."); 
				}
				
			}
			else
			{
				throw new Exception("Não foi encontrado o formulario " + strFormulario + " contendo o Label " + strLabel + "."); 
			}
			
			return val;
		}

		/// <summary>
		/// Descrição:
		///		Atualiza os controles da coleção com os valores do arquivo de idiomas
		/// </summary>
		/// <param name="objColControl">Coleção de controles</param>
		public static void updateResourceControls(ref ControlCollection objColControl)
		{
			string strLabel;

            // Only the direct children in this collection are visited; nested controls need their
            // own call.
            foreach(System.Web.UI.Control objControl in objColControl)
			{
				if(objControl.ID != null)
				{
					
					// Any failure, such as a missing form, label or culture entry, is swallowed,
					// so the control keeps its markup text and the loop continues.
					try
					{							
						if(objControl is ImageButton || objControl is HyperLink || objControl is Label || objControl is BaseValidator || objControl is Button || objControl is LinkButton)
						{
							// Form name is the page type name minus _aspx: a type default_aspx
							// looks up form default.
							strLabel = LanguageRes.getLabel(objControl.Page.GetType().Name.Replace("_aspx",""), objControl.ID);

                            // ImageButton receives the value as its image URL and validators as
                            // their ErrorMessage; the rest get it as Text.
                            if (objControl is BaseValidator)
							{
                                (objControl as BaseValidator).ErrorMessage = strLabel;
							}
                            else if (objControl is Label)
                            {
                                (objControl as Label).Text = strLabel;
                            }
                            else if (objControl is CheckBox)
                            {
                                (objControl as CheckBox).Text = strLabel;
                            }
                            else if (objControl is Button)
                            {
                                (objControl as Button).Text = strLabel;
                            }
                            else if (objControl is HyperLink)
                            {
                                (objControl as HyperLink).Text = strLabel;
                            }
                            else if (objControl is ImageButton)
                            {
                                (objControl as ImageButton).ImageUrl = strLabel;
                            }
                            else if (objControl is LinkButton)
                            {
                                (objControl as LinkButton).Text = strLabel;
                            }
						}
					}
					catch
					{}
				}
			}
			
		}
	}
}
