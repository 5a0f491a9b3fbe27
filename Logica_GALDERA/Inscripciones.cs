/*
 * Returns the table from the data-layer Inscripciones TraerTodo, using one data-layer object per
 * instance.
 */
using System;
using System.Data;

namespace Logica_GALDERA
{
    public class Inscripciones
    {
        private Datos_GALDERA.Inscripciones objDatosInscripciones = new Datos_GALDERA.Inscripciones();

        public DataTable TraerTodo()
        {
            DataTable dtResultado = new DataTable();
            try
            {
                dtResultado = objDatosInscripciones.TraerTodo();
            }

            catch (Exception e)
            {
                // Keeps the caught exception as the inner exception, so its details survive; the
                // empty table is never returned.
                throw new Exception("ERROR TraerTodo: ", e);
            }

            return dtResultado;
        }
    }
}
