using System;
using System.Data;

DataTable lSocios = new Logica_GALDERA.Socios().TraerTodo();
foreach (DataTable lTabla in new[] { lSocios, new Logica_GALDERA.Inscripciones().TraerTodo() })
{
    foreach (DataRow lFila in lTabla.Rows)
    {
        Console.WriteLine(string.Join(" ", lFila["Apellido"], lFila["Nombre"], lFila["Fecha_Vencimiento_Pasaporte"], lFila["Edad"]));
    }
}
new Logica_GALDERA.ArchExcel().guardarArchivoExcel(lSocios, "Socios", args[0]);
