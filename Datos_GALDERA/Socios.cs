/*
 * Fetches the member list as a DataTable from Usuarios using the shared connection string. Only
 * rows whose Estado is not 'B' and whose passport is still valid are kept. Names, address, phone
 * and email are trimmed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Datos_GALDERA
{
    public class Socios
    {
        public DataTable TraerTodo()
        {
            DataTable lDataT = new DataTable();

            // Edad comes from yyyymmdd integers divided by 10000. The month and day digits borrow
            // a year before the birthday, so 339795 becomes 33 rather than 34. Both dates are
            // returned as dd/mm/yyyy strings.
            String sql = "SELECT NroGrupo AS 'Nro_Grupo',"
                       + "NroUsuario AS 'Nro_Usuario',"
                       + "NumeroDocumento AS 'Nro_Documento',"
                       + "TipoDocumento AS 'Tipo_Documento',"
                       + "NroPasaporte  AS 'Nro_Pasaporte',"
                       + "RTRIM(LTRIM(Apellido)) AS 'Apellido',"
                       + "RTRIM(LTRIM(Nombres)) AS 'Nombre',"
                       + "RTRIM(LTRIM(Domicilio)) AS 'Domicilio',"
                       + "RTRIM(LTRIM(CP)) AS 'CP',"
                       + "RTRIM(LTRIM(Telefonos)) AS 'Telefono',"
                       + "Tel_Movil_Pref_Pais AS 'Cod_Pais',"
                       + "Tel_Movil_Pref_Inter  AS 'Cod_Area',"
                       + "Tel_Movil AS 'Nro_Celular',"
                       + "RTRIM(LTRIM(Email)) AS 'Email',"
                       + "CONVERT (VARCHAR(10), PasapVigenciaH, 103)  AS 'Fecha_Vencimiento_Pasaporte',"
                       + "CONVERT (VARCHAR(10),FechaNacimiento, 103) AS 'Fecha_Nacimiento',"
                       + "(CONVERT (INT, CONVERT (CHAR(8), GETDATE(), 112)) - CONVERT (CHAR(8), FechaNacimiento, 112)) / 10000 AS 'Edad'"
                       + " FROM Usuarios WHERE Estado<>'B' AND PasapVigenciaH > GETDATE()";
            // Any failure reaches the caller as a plain Exception. A database error gets its own
            // message, separate from other errors.
            try
            {
                SqlDataAdapter lSqlDataA = new SqlDataAdapter(sql, Conexion.strConexion);
                // The adapter manages the connection and creates columns named by the SQL aliases.
                lSqlDataA.Fill(lDataT);
            }
            catch (SqlException)
            {
                throw new Exception("Error en la Base de Datos");

            }

            catch (Exception)
            {
                throw new Exception("No pudo realizar traer todos los Socios de la base");
            }

            return lDataT;
        }
    }
}
