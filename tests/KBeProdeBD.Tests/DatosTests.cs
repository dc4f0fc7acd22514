/*
 * Checks KBeProde's provider calls against the substitute server on port 18012. Each assertion
 * follows a value from one call to another, or into OwnerData, through the client, the WCF channel
 * and ServicioKBeProde. The provider table in the server is static, so every test class in the
 * process shares it.
 */
namespace KBeProdeBD.Tests
{
    using System;
    using Xunit;

    public class DatosTests : ServidorPrueba
    {
        public DatosTests() : base(18012)
        {
        }

        [Fact]
        public void AS_ApplyUpdates_GuardaLosDatosQueLeeAS_GetRecords()
        {
            KBeProde kbeprode = Conectar();
            byte[] paquete = { 1, 2, 3 };
            object owner = "";
            int errores;
            // The server stores Delta under the provider name and returns null with zero errors,
            // and the test expects the client to return that null as DBNull.Value.
            Assert.Equal(DBNull.Value, kbeprode.AS_ApplyUpdates("dspEmpleados", paquete, 0, out errores, ref owner));
            Assert.Equal(0, errores);

            object parametros = DBNull.Value;
            int registros;
            // The byte array {1, 2, 3} must survive the round trip element by element. RecsOut is
            // 1 because the server found data stored under that name.
            Assert.Equal(paquete, kbeprode.AS_GetRecords("dspEmpleados", -1, out registros, 0, "", ref parametros, ref owner));
            Assert.Equal(1, registros);
            // The test uses Contains rather than Equal because other test classes may have stored
            // other names in the shared table.
            Assert.Contains("dspEmpleados", ((string)kbeprode.AS_GetProviderNames()).Split(';'));
        }

        [Fact]
        public void AS_GetRecords_ConvierteParamsYCommandText()
        {
            KBeProde kbeprode = Conectar();
            object owner = "";
            int registros;

            object parametros = DBNull.Value;
            kbeprode.AS_GetRecords("dspVacio", -1, out registros, 0, null, ref parametros, ref owner);
            // With Params DBNull and CommandText null, the server builds "" + "|" + an empty join,
            // which gives "|".
            Assert.Equal("|", owner);
            // The test expects the ref Params to come back as an empty string after the call.
            Assert.Equal("", parametros);

            parametros = 5;
            // The scalar 5 reaches the server as something it can join, which gives "SELECT|5".
            kbeprode.AS_GetRecords("dspVacio", -1, out registros, 0, "SELECT", ref parametros, ref owner);
            Assert.Equal("SELECT|5", owner);

            parametros = new object[] { 1, "a" };
            kbeprode.AS_GetRecords("dspVacio", -1, out registros, 0, "SELECT", ref parametros, ref owner);
            Assert.Equal("SELECT|1;a", owner);
            Assert.Equal("", parametros);
        }

        [Fact]
        public void OtrasLlamadasDeDatos_LlevanSusValoresAlServidor()
        {
            KBeProde kbeprode = Conectar();
            object owner = "propietario";
            Assert.Equal("propietario", kbeprode.AS_GetParams("dspEmpleados", ref owner));
            Assert.Equal(7, kbeprode.AS_RowRequest("dspEmpleados", 7, 1, ref owner));
            // DBNull reaches the server as Data whose join is empty, so the answer is "".
            Assert.Equal("", kbeprode.AS_DataRequest("dspEmpleados", DBNull.Value));
            Assert.Equal("a;b", kbeprode.AS_DataRequest("dspEmpleados", new object[] { "a", "b" }));

            object parametros = "";
            kbeprode.AS_Execute("dspEmpleados", "Exec Insert_Empleado", ref parametros, ref owner);
            Assert.Equal("Exec Insert_Empleado", owner);
        }
    }
}
