using System;
using System.Data;
using Xunit;

namespace Pruebas
{
    public class PruebasUsuarios
    {
        private static object[] objVigente = { 1, 1, 20111222, "DNI", "A1", "Perez", "Juan", "Calle 1", "1000", "4444", "54", "11", "5555", "jp@a.com", "31/12/2099", "31/12/1980", DateTime.Now.AddDays(1).Year - 1981 };

        static PruebasUsuarios()
        {
            ServidorSql.Iniciar(14331, "../../../../Datos_GALDERA/Usuarios.sql", "../../../../stubs/SqlServer/Datos.sql");
        }

        [Fact]
        public void SociosTraeSoloLosVigentes()
        {
            Assert.Equal(objVigente, ((DataRow)Assert.Single(new Logica_GALDERA.Socios().TraerTodo().Rows)).ItemArray);
        }

        [Fact]
        public void InscripcionesTraeSoloLosVigentes()
        {
            Assert.Equal(objVigente, ((DataRow)Assert.Single(new Logica_GALDERA.Inscripciones().TraerTodo().Rows)).ItemArray);
        }

        [Fact]
        public void InscripcionesEnvuelveElErrorDeLaBase()
        {
            string lConexion = Datos_GALDERA.Conexion.strConexion;
            Datos_GALDERA.Conexion.strConexion = "Data Source=127.0.0.1,1;Connect Timeout=1";
            try
            {
                Exception lError = Assert.Throws<Exception>(() => new Logica_GALDERA.Inscripciones().TraerTodo());
                Assert.Equal("ERROR TraerTodo: ", lError.Message);
                Assert.Equal("Error en la Base de Datos", lError.InnerException.Message);
            }
            finally
            {
                Datos_GALDERA.Conexion.strConexion = lConexion;
            }
        }
    }
}
