/*
 * Keeps gas installer records in step between the UGC service, the database table and a static
 * in-memory list. BuscarTodos loads every stored row once, ordered by registration number, and
 * keeps that list in a static field. Grava converts each service record, inserts or updates the
 * matching row through Persiste, submits all changes together and clears the list so the next read
 * reloads it.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos.UGC;
using Municipio = VistoriaPro.PELSATRA.Negocio.Municipio;

namespace VistoriaPro.PELSATRA.Negocio
{
	public class InstaladorGNV
	{
		/// <summary>
		/// Shared cache for BuscarTodos; null means not loaded yet, and Grava sets it back to null
		/// after saving.
		/// </summary>
		private static List<InstaladorGNV> _todos = null;
		public int NumeroRegistro { get; set; }
		public string Nome { get; set; }
		public Enums.SituacaoInstaladorGNV Situacao { get; set; }
		public Municipio Municipio { get; set; }
		public string Bairro { get; set; }
		public System.DateTime InicioValidade { get; set; }
		public System.DateTime FimValidade { get; set; }
		
		public InstaladorGNV() {}
		
		private InstaladorGNV(Servicos.UGC.InstaladorGNV i) {
			Nome = i.Nome;
			Bairro = i.Bairro;
			InicioValidade = i.InicioValidade;
			FimValidade = i.FimValidade;
			NumeroRegistro = i.Codigo;
			// First throws when no municipality has the service city's code, so every incoming
			// record must name a known municipality.
			Municipio = Municipio.BuscarTodos().First(m => m.Codigo == i.Cidade.Codigo);
			Situacao = Enums.Enums.SiglasUGCSituacaoInstaladorGNV()[i.Situacao];
		}
		
		private InstaladorGNV(Persistencia.InstaladorGNV i) {
			NumeroRegistro = i.CodInstaladorGNV;
			Nome = i.Nome;
			// The stored situation code is cast straight to the enum and Persiste casts it back,
			// so the column holds the enum's numeric values.
			Situacao = (Enums.SituacaoInstaladorGNV) i.CodSituacaoInstaladorGNV;
			Municipio = Municipio.BuscarTodos().First(m => m.Codigo == i.CodMunicipio);
			Bairro = i.Bairro;
			InicioValidade = i.ValidadeIni;
			FimValidade = i.ValidadeFim;
		}
		
		private void Persiste(Persistencia.InstaladorGNV i) {
			i.CodInstaladorGNV = NumeroRegistro;
			i.Nome = Nome;
			i.CodSituacaoInstaladorGNV = (int) Situacao;
			i.CodMunicipio = Municipio.Codigo;
			i.Bairro = Bairro;
			i.ValidadeIni = InicioValidade;
			i.ValidadeFim = FimValidade;
		}
		
		public override string ToString() {
			return Nome;
		}
		
		public static List<InstaladorGNV> BuscarTodos() {
			if( _todos == null ) {
				var todos = new List<InstaladorGNV>();
				using (var context = new VistoriaProDataContext()) {
					// AddRange enumerates the query here, inside the using block, before the
					// context is disposed.
					todos.AddRange( context.InstaladorGNVs.OrderBy(i => i.CodInstaladorGNV).Select(i => new InstaladorGNV(i)) );
				}
				// Assigned only after the full list is built, so a load that throws leaves the
				// cache null.
				_todos = todos;
			}
			// Callers get the cached list instance itself, so changes they make to it show up in
			// later calls.
			return _todos;
		}
		
		public static void Grava(Servicos.UGC.InstaladorGNV[] instaladores) {
			// A null array does nothing and keeps the cache.
			if (instaladores != null) {
				using (var context = new VistoriaProDataContext()) {
				        foreach (Servicos.UGC.InstaladorGNV i in instaladores) {
				            var instalador = new InstaladorGNV(i);
				            
				            // Looks the row up by registration number; a missing row gets a new
				            // entity queued for insert, and Persiste then fills every column, the
				            // key included.
				            Persistencia.InstaladorGNV bd = context.InstaladorGNVs.FirstOrDefault(x => x.CodInstaladorGNV == instalador.NumeroRegistro);
				            
				            if( bd == null ) {
				                bd = new VistoriaPro.PELSATRA.Negocio.Persistencia.InstaladorGNV();
				                context.InstaladorGNVs.InsertOnSubmit(bd);
				            }
				
				            instalador.Persiste(bd);
				        }
				    // One submit covers all records; the cache is cleared only after it, so a
				    // submit that throws leaves the old list in place.
				    context.SubmitChanges();
				    _todos = null;
				}
			}
		}
	}
}
