/*
 * Logs in to a fresh server with the test user's properties and reads the library and its projects
 * through the client API. It checks that reads still work after the server expires all sessions,
 * then logs out. A second test checks that a wrong password makes initialization fail with
 * InvalidCredentialsException.
 */
using com.selrorex.authentication;
using com.selrorex.external.library;
using Xunit;

namespace Tests.Server
{
    // Job A4 as parts 006 and 005 carry it: log in (with the version check), read the library, log out.
    public class LoginTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture fixture;
        public LoginTests(ServerFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void LoginReadLibraryRenewExpiredSessionLogout()
        {
            // Login gives a password equal to the user id, so these credentials are accepted.
            Authenticator.initialize(fixture.Login("bob"));
            Authenticator authenticator = Authenticator.instance();
            java.util.Properties props = new java.util.Properties();
            // The client API uses the service path under AuthUrl, together with the initialized
            // Authenticator.
            props.put("URL", fixture.AuthUrl + "/selrorex/");
            props.put("Authenticator", authenticator);
            ILibraryAPI api = LibraryAPIClientAccess.getLibraryAPI(props);

            LibraryIdentifier library = api.getLibraryByName("Demo Library");
            Assert.Equal("LIB-1", library.getLibraryId());
            Assert.Equal(1, api.getProjects(library.getLibraryId(), "bob").size());

            fixture.Server.ExpireSessions();
            // The same call still returns one project after every session is dropped, so the
            // client must renew the session without the caller doing anything.
            Assert.Equal(1, api.getProjects(library.getLibraryId(), "bob").size());

            authenticator.uninitialize();
        }

        [Fact]
        public void WrongPasswordGivesInvalidCredentials()
        {
            java.util.Properties props = fixture.Login("bob");
            // Only the password is overridden; user, URL and authenticator class stay as Login set
            // them.
            props.put("password", "wrong");
            Assert.Throws<InvalidCredentialsException>(() => Authenticator.initialize(props));
        }
    }
}
