/*
 * Returns the data-layer Socios TraerTodo result directly, and lets its exceptions propagate
 * unwrapped.
 */
using System.Data;

namespace Logica_GALDERA
{
    public class Socios
    {
        private Datos_GALDERA.Socios objDatosSocios = new Datos_GALDERA.Socios();

        public DataTable TraerTodo()
        {
            return objDatosSocios.TraerTodo();
        }
    }
}
