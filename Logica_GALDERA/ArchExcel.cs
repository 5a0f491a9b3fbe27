/*
 * Forwards a table, sheet name and file name unchanged to a new data-layer ArchExcel, which does
 * the save.
 */
using System.Data;

namespace Logica_GALDERA
{
    public class ArchExcel
    {

        public void guardarArchivoExcel(DataTable pDTable, string pNombreHoja, string pNombreArchivo)
        {
            Datos_GALDERA.ArchExcel datosExcel = new Datos_GALDERA.ArchExcel();
            datosExcel.guardarArchivoExcel(pDTable, pNombreHoja, pNombreArchivo);
        }
    }
}
