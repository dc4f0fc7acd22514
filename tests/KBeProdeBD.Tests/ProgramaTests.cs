/*
 * Checks that KBeProde's program calls return what the substitute server on port 18013 computes
 * from each call, after logging in through Conectar.
 */
namespace KBeProdeBD.Tests
{
    using System;
    using Xunit;

    public class ProgramaTests : ServidorPrueba
    {
        public ProgramaTests() : base(18013)
        {
        }

        [Fact]
        public void LlamadasDelPrograma_DevuelvenLaRespuestaDelServidor()
        {
            KBeProde kbeprode = Conectar();
            object datos;
            Assert.Equal(2, kbeprode.Generic(new object[] { "a", "b" }, out datos));
            Assert.Equal(new object[] { "a", "b" }, (object[])datos);
            // DBNull reaches Generic as the one-element array {""}, so the count is 1.
            Assert.Equal(1, kbeprode.Generic(DBNull.Value, out datos));
            Assert.Equal(new object[] { "" }, (object[])datos);

            // The server returns its own DateTime.Now, and a minute either way covers the round
            // trip.
            Assert.InRange(kbeprode.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            // The server appends ".exe" to each program name.
            kbeprode.BuscarPathProgramaArreglo(new object[] { "nomina", "contab" }, "", "A", "usuario", out datos);
            Assert.Equal(new object[] { "nomina.exe", "contab.exe" }, (object[])datos);

            Assert.Equal(3, kbeprode.GenerarRMT(new object[] { "x", "y", "z" }));
            // These void calls are only checked not to throw, which requires the logged-in
            // session.
            kbeprode.ActualizarSalidas("nomina");
            kbeprode.AsignaEmpresa(new object[] { "empresa" });
        }

        [Fact]
        public void EjecutarSQLProgresoYProcesar_DevuelvenDatosYCantidad()
        {
            KBeProde kbeprode = Conectar();
            object[] sql = { "SELECT 1", 1 };
            object datos;
            string error;

            // Each of the three calls returns the array length, 2, along with the same elements
            // and an empty error.
            Assert.Equal(2, kbeprode.EjecutarSQL(sql, out datos, out error));
            Assert.Equal(sql, (object[])datos);
            Assert.Equal("", error);

            Assert.Equal(2, kbeprode.Progreso(sql, out datos, out error));
            Assert.Equal(sql, (object[])datos);
            Assert.Equal("", error);

            Assert.Equal(2, kbeprode.Procesar(sql, out datos, out error));
            Assert.Equal(sql, (object[])datos);
            Assert.Equal("", error);
        }
    }
}
