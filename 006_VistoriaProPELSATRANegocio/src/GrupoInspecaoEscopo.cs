using System.Data.SqlClient;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class GrupoInspecaoEscopo
    {
        public int IdEscopo { get; set; }
        public int IdGrupoInspecao { get; set; }        

        /// <summary>
        /// Caller must pass an open connection and keeps ownership of it; this method neither opens
        /// nor closes it.
        /// </summary>
        public void Grava(SqlConnection conexao)
        {
            // The existence check makes repeated calls for the same pair store one link only.
            string cmd = "IF NOT EXISTS (SELECT * FROM GrupoInspecao_Escopo WHERE (idEscopo = @idEscopo and idGrupoInspecao = @idGrupoInspecao)) INSERT INTO GrupoInspecao_Escopo (idEscopo, IdGrupoInspecao) VALUES (@idEscopo, @IdGrupoInspecao)";
            SqlCommand command = new SqlCommand(cmd, conexao);
            command.Parameters.AddWithValue("@idEscopo", IdEscopo);
            command.Parameters.AddWithValue("@IdGrupoInspecao", IdGrupoInspecao);          
            command.ExecuteNonQuery();
        }
    }
}
