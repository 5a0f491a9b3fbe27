/*
 * Writes a DataTable to a new Excel workbook as a single named worksheet, puts the file name
 * (without extension) in the page header, and saves it to the given path.
 */
using ClosedXML.Excel;
using System.Data;

namespace Datos_GALDERA
{
    public class ArchExcel
    {
        public void guardarArchivoExcel(DataTable pDTable, string pNombreHoja, string pNombreArchivo)
        {
            var wb = new XLWorkbook();
            string lNombre = System.IO.Path.GetFileNameWithoutExtension(pNombreArchivo);

            wb.Worksheets.Add(pDTable, pNombreHoja);
            wb.Worksheet(pNombreHoja).PageSetup.Header.Center.AddText("Documento: " + lNombre + " generado con CleverExportadorExcel");
            wb.SaveAs(pNombreArchivo);
        }

    }
}
