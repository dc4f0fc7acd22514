/*
 * Checks how KBeProde reports failures from the substitute server on port 18014. Server faults and
 * calls made after Dispose become COMException. After Reiniciar drops every session, some calls
 * are sent again on a new session. Others fail, either with an exception whose text ends in
 * Mensaje or with a return code and an error text.
 */
namespace KBeProdeBD.Tests
{
    using System;
    using System.Runtime.InteropServices;
    using Xunit;

    public class ErroresTests : ServidorPrueba
    {
        /// <summary>
        /// This is the expected ending of the exception text when a call that is not sent again
        /// meets a lost session.
        /// </summary>
        const string Mensaje = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        public ErroresTests() : base(18014)
        {
        }

        [Fact]
        public void LlamadaSinProgramLogin_LanzaCOMExceptionConElTextoDelServidor()
        {
            object datos;
            // Nuevo skips ProgramLogin, so the server's Registrar throws a FaultException, and the
            // client raises its text unchanged as a COMException.
            COMException ex = Assert.Throws<COMException>(() => Nuevo().Generic(new object[] { "a" }, out datos));
            Assert.Equal("Sesion no iniciada", ex.Message);
        }

        [Fact]
        public void SesionPerdida_SeReconectaYReenvia()
        {
            KBeProde kbeprode = Conectar();
            object parametros = DBNull.Value;
            object owner = "";
            int registros;
            // The restarted host opens every session without login, so AS_GetRecords can only
            // succeed if the client logs in again on the new session and resends the call. It
            // returns null because no test stores dspVacio.
            Reiniciar();
            Assert.Null(kbeprode.AS_GetRecords("dspVacio", -1, out registros, 0, "SELECT", ref parametros, ref owner));
            Assert.Equal("SELECT|", owner);

            Reiniciar();
            object datos;
            string error;
            // The resent EjecutarSQL echoes its one-element array, so the count is 1.
            Assert.Equal(1, kbeprode.EjecutarSQL(new object[] { "SELECT 1" }, out datos, out error));
            Assert.Equal(new object[] { "SELECT 1" }, (object[])datos);
        }

        [Fact]
        public void SesionPerdida_NoReenviaLasLlamadasQueNoSeRepiten()
        {
            object datos;
            string error;

            KBeProde kbeprode = Conectar();
            Reiniciar();
            object parametros = "";
            object owner = "";
            Assert.EndsWith(Mensaje, Assert.Throws<COMException>(() => kbeprode.AS_Execute("dspEmpleados", "Exec Insert_Empleado", ref parametros, ref owner)).Message);

            kbeprode = Conectar();
            Reiniciar();
            Assert.EndsWith(Mensaje, Assert.Throws<COMException>(() => kbeprode.Generic(new object[] { "a" }, out datos)).Message);

            kbeprode = Conectar();
            Reiniciar();
            // Procesar does not throw on a lost session; it returns 0, with datos set to 0 and a
            // non-empty error text.
            Assert.Equal(0, kbeprode.Procesar(new object[] { "a" }, out datos, out error));
            Assert.Equal(0, datos);
            Assert.NotEqual("", error);

            kbeprode = Conectar();
            Reiniciar();
            // Una falla de comunicacion es un ingreso fallido.
            Assert.Equal(1, kbeprode.ProgramLogin(new object[] { "usuario", "clave" }, out datos, out error));
            Assert.Equal(0, datos);
            Assert.NotEqual("", error);
        }

        [Fact]
        public void LlamadaDespuesDeDispose_LanzaCOMException()
        {
            KBeProde kbeprode = Conectar();
            kbeprode.Dispose();
            object datos;
            // Once Dispose has run, even Generic fails with a COMException.
            Assert.Throws<COMException>(() => kbeprode.Generic(new object[] { "a" }, out datos));
        }
    }
}
