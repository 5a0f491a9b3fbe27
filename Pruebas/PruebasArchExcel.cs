using System.Data;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace Pruebas
{
    public class PruebasArchExcel
    {
        [Fact]
        public void GuardaLaTablaEnLaHojaConSuEncabezado()
        {
            DataTable lTabla = new DataTable();
            lTabla.Columns.Add("Apellido");
            lTabla.Columns.Add("Edad", typeof(int));
            lTabla.Rows.Add("Perez", 40);
            lTabla.Rows.Add("Gomez", 31);
            string lArchivo = Path.GetTempPath() + "Prueba.xlsx";

            new Logica_GALDERA.ArchExcel().guardarArchivoExcel(lTabla, "Socios", lArchivo);

            using XLWorkbook lLibro = new XLWorkbook(lArchivo);
            IXLWorksheet lHoja = lLibro.Worksheet(1);
            Assert.Equal("Socios", lHoja.Name);
            Assert.Equal("Apellido", lHoja.Cell("A1").GetString());
            Assert.Equal("Edad", lHoja.Cell("B1").GetString());
            Assert.Equal("Gomez", lHoja.Cell("A3").GetString());
            Assert.Equal(31, lHoja.Cell("B3").GetValue<int>());
            Assert.Equal("Documento: Prueba generado con CleverExportadorExcel", lHoja.PageSetup.Header.Center.GetText(XLHFOccurrence.OddPages));
        }
    }
}
