/*
 * Holds the database connection string that the query classes pass to their adapters.
 */
using System.Configuration;

namespace Datos_GALDERA
{
    public class Conexion
    {
        public static string strConexion = ConfigurationManager.ConnectionStrings["strSQL"].ConnectionString;

        public Conexion()
        {

        }

    }
}
