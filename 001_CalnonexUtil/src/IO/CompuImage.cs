namespace Calnonex.Util.IO
{
	using System.IO;
	using System.Text;
	
	
	using Calnonex.Util.Text;
	using System.Drawing;


	/// <summary>
	/// Classe responsável por pegar a assinatura de um stream de imagem e gerar um MD5.
	/// </summary>
	public class CompuImage
	{
        private void SetValues(byte[] bytesImg, bool isMime)
        {
                        FISMime = isMime;

                        FMStreamImg = new MemoryStream(bytesImg);

                        // With isMime the bytes are taken as text and decoded as UTF-8, and only
                        // the result of mineToBinario is loaded as the image.
                        if (isMime == true)
                        {
                            string iMage = System.Text.Encoding.UTF8.GetString(bytesImg);

                            FImg = System.Drawing.Image.FromStream(new MemoryStream(Calnonex.Util.Text.CompuString.mineToBinario(iMage)));


                        }
                        else
                        {

                            // Image.FromStream may keep reading from FMStreamImg, so that stream
                            // is kept in a field for as long as the image is in use.
                            FImg = System.Drawing.Image.FromStream(FMStreamImg);

                        }
                                    // ToArray returns a new array, so later changes to the
                                    // caller's array do not change FByteAtImage.
                                    FByteAtImage = new MemoryStream(bytesImg).ToArray();
                                    // The MD5 covers the bytes as passed in, not the decoded
                                    // image. The same picture given as mime text and as raw bytes
                                    // gets different signatures.
                                    FMD5 = CompuString.CriptoMD5(new MemoryStream(bytesImg).ToArray()); //gera um md5 única daqueles bytes
                                    FStringAtImage = Calnonex.Util.Security.MD5Utility.BytesToString(FMD5);
                                    
                                    
        }

				/// <summary>
				/// Construtor
				/// </summary>
				/// <param name="Mime">Código Mime na forma de string</param>
				public CompuImage(string Mime, bool isMime)
				{
                    byte[] bytesImg = null;
                    

                    if (isMime == true)
                    {
                        // SetValues decodes the mime text itself.
                        bytesImg = Encoding.UTF8.GetBytes(Mime);
                    }
                    else
                    {
                        // The BOM flag only affects GetPreamble; GetBytes emits no BOM.
                        System.Text.UTF8Encoding txtToByte = new UTF8Encoding(true);
                        bytesImg = txtToByte.GetBytes(Mime);
                    }
                        SetValues(bytesImg, isMime);
				}

				/// <summary>
				/// COnstrutor
				/// </summary>
				/// <param name="Mime">Código Mime na forma de um array de bytes</param>
				public CompuImage(byte[] Mime, bool isMime)
				{
                        SetValues(Mime, isMime);
				}

				/// <summary>
				/// Retorna a imagem.
				/// </summary>
				public Image GetImage
				{
					// The getters return the stored objects, not copies, so callers share the
					// image and the stream.
					get{ return FImg;}
				}
            
				/// <summary>
				/// Retorna o MD5 informado no array de byte.
				/// </summary>
				public byte[] GetAssinaturaInMd5
				{
					get{ return this.FMD5;}
				}
            
				/// <summary>
				/// Retorna a assinatura da imagem.
				/// </summary>
				public string GetAssinaturaInString
				{
					get{ return this.FStringAtImage;}
				}

				/// <summary>
				/// Informa se os parâmetros foram uma mime ou não.
				/// </summary>
				public bool GetIsMime
				{
					get{return this.FISMime;}    
				}

				/// <summary>
				/// Retoran array de bytes original.
				/// </summary>
				public byte[] GetByteAtImage
				{
					get{return this.FByteAtImage;}    
				}

				/// <summary>
				/// Retoran um MemoryStream da imagem.
				/// </summary>
				public System.IO.MemoryStream GetMemoryStreamImage
				{
					get{return this.FMStreamImg;}    
				}
        
				// MemberVariables		
		#region MemberVariables

		private bool FISMime;
		private byte[] FMD5;
		private System.Drawing.Image FImg;	
		private byte[] FByteAtImage;  //array de bytes original
		private string FStringAtImage;
		private MemoryStream FMStreamImg;


		#endregion
	}
}
