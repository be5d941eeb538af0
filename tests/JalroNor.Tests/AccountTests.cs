/*
 * Checks the service's account calls against the fixture's database: registration, login with its
 * limit of two devices per account, and saving notification choices. Each test registers its own
 * email, so tests sharing the Service collection do not meet each other's accounts. Each test then
 * compares the service's string answers and reads rows back through ServiceFixture.Query.
 */
using System;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Service")]
    public class AccountTests
    {
        private readonly ISolvatec service;

        public AccountTests(ServiceFixture fixture)
        {
            service = fixture.Service;
        }

        private int Register(string correo, string device)
        {
            // The service answers with the new id as text, 0 when it refuses, and int.Parse fails
            // the test on any other answer. Each device gets its own token, built from its name.
            return int.Parse(service.RegistrarUsuario(correo, "clave", "Granos SA", "GRA010101AAA", "Sonora", "Cajeme", "Centro", "Calle 1", "factura@granos.mx", device, "token-" + device));
        }

        private string LogIn(string correo, string clave, string device)
        {
            return service.AutentificarUsuario(correo, clave, device, "token-" + device);
        }

        private static long Devices(int id)
        {
            // Counts the DispositivosClientes rows registered to one account.
            return Convert.ToInt64(ServiceFixture.Query("SELECT count(*) FROM DispositivosClientes WHERE idClienteMovil = @p0", id).Rows[0][0]);
        }

        [Fact]
        public void RegistrarUsuarioWritesTheAccountAndItsDeviceOnce()
        {
            int id = Register("alta@granos.mx", "tel-1");

            Assert.True(id > 0);
            Assert.Equal(1, Devices(id));
            // A new account is valid until a year from today, and its password is not stored as
            // given.
            Assert.Equal(DateTime.Today.AddYears(1), Convert.ToDateTime(ServiceFixture.Query("SELECT vigencia FROM ClientesMovil WHERE idClienteMovil = @p0", id).Rows[0][0]).Date);
            Assert.NotEqual("clave", ServiceFixture.Query("SELECT clave FROM ClientesMovil WHERE idClienteMovil = @p0", id).Rows[0][0]);
            // Registering the same email again answers 0 and adds no second account.
            Assert.Equal(0, Register("alta@granos.mx", "tel-2"));
            Assert.Equal(1L, Convert.ToInt64(ServiceFixture.Query("SELECT count(*) FROM ClientesMovil WHERE correo = @p0", "alta@granos.mx").Rows[0][0]));
        }

        [Fact]
        public void AutentificarUsuarioAcceptsACurrentAccountAndItsKnownDevice()
        {
            int id = Register("entra@granos.mx", "tel-1");

            Assert.Equal("{\"idUsuario\":" + id + ",\"mensaje\":\"Usuario Valido\"}", LogIn("entra@granos.mx", "clave", "tel-1"));
            Assert.Equal(1, Devices(id));
        }

        [Fact]
        public void AutentificarUsuarioRefusesAWrongPassword()
        {
            Register("clave@granos.mx", "tel-1");

            Assert.Equal("{\"idUsuario\":0,\"mensaje\":\"El correo y\\/o la contraseña son incorrectos, Favor de verificar la información.\"}", LogIn("clave@granos.mx", "otra", "tel-1"));
        }

        [Fact]
        public void AutentificarUsuarioRefusesAnExpiredAccount()
        {
            int id = Register("vencida@granos.mx", "tel-1");
            // With vigencia set to yesterday, login from a new device still gives the id, but with
            // the expiry message, and it registers no device.
            ServiceFixture.Execute("UPDATE ClientesMovil SET vigencia = @p0 WHERE idClienteMovil = @p1", DateTime.Now.AddDays(-1), id);

            Assert.Equal("{\"idUsuario\":" + id + ",\"mensaje\":\"La cuenta ha expirado, favor de renovarlo\"}", LogIn("vencida@granos.mx", "clave", "tel-2"));
            Assert.Equal(1, Devices(id));
        }

        [Fact]
        public void AutentificarUsuarioRegistersANewDeviceOnceAndRefusesAThird()
        {
            int id = Register("tres@granos.mx", "tel-1");

            Assert.Contains("Usuario Valido", LogIn("tres@granos.mx", "clave", "tel-2"));
            // The same new device used twice adds one row. A third device is refused with id 0 and
            // adds none, while a known device still logs in afterwards.
            Assert.Contains("Usuario Valido", LogIn("tres@granos.mx", "clave", "tel-2"));
            Assert.Equal(2, Devices(id));
            Assert.Equal("{\"idUsuario\":0,\"mensaje\":\"El usuario ya tiene asignados 2 dispositivos.\"}", LogIn("tres@granos.mx", "clave", "tel-3"));
            Assert.Equal(2, Devices(id));
            Assert.Contains("Usuario Valido", LogIn("tres@granos.mx", "clave", "tel-1"));
        }

        [Fact]
        public void GuardarConfiguracionNotificacionesReplacesTheChoicesAndRollsBackABadList()
        {
            int id = Register("avisos@granos.mx", "tel-1");

            Assert.Equal("true", service.GuardarConfiguracionNotificaciones(id, "4,5"));
            Assert.Equal("true", service.GuardarConfiguracionNotificaciones(id, "2,3"));
            Assert.Equal("{\"idElemento\":2}{\"idElemento\":3}", service.ObtenerConfiguracionNotificaciones(id));

            // One non-numeric item makes the save answer false and leaves the earlier choices in
            // place. An empty list clears them all.
            Assert.Equal("false", service.GuardarConfiguracionNotificaciones(id, "7,x"));
            Assert.Equal("{\"idElemento\":2}{\"idElemento\":3}", service.ObtenerConfiguracionNotificaciones(id));

            Assert.Equal("true", service.GuardarConfiguracionNotificaciones(id, ""));
            Assert.Equal("", service.ObtenerConfiguracionNotificaciones(id));
        }
    }
}
