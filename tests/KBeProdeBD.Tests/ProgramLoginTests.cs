/*
 * Checks ProgramLogin against the substitute server on port 18011, using a client that has not
 * logged in.
 */
namespace KBeProdeBD.Tests
{
    using Xunit;

    public class ProgramLoginTests : ServidorPrueba
    {
        public ProgramLoginTests() : base(18011)
        {
        }

        [Fact]
        public void ProgramLogin_DevuelveLosDatosOElErrorDelServidor()
        {
            KBeProde kbeprode = Nuevo();
            object datos;
            string error;

            Assert.Equal(0, kbeprode.ProgramLogin(new object[] { "usuario", "clave" }, out datos, out error));
            Assert.Equal(new object[] { "usuario", "clave" }, (object[])datos);

            // The server refuses an empty user with code 1 and its own message.
            Assert.Equal(1, kbeprode.ProgramLogin(new object[] { "", "clave" }, out datos, out error));
            Assert.Equal("Usuario requerido", error);
        }
    }
}
