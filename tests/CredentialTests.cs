/*
 * Checks the character rule of CredentialStore.IsValidSecret and that stored credentials read back
 * through CredentialStore.Current, which reads SessionState.
 */
using Xunit;

namespace App.Tests
{
    public class CredentialTests
    {
        [Theory]
        [InlineData("GOCSPX-aB3_dE9", true)]
        [InlineData("secret with space", false)]
        [InlineData("sécret", false)]
        [InlineData("", false)]
        public void IsValidSecretAllowsOnlyTheFormOfAnOAuthClientSecret(string secret, bool expected)
        {
            Assert.Equal(expected, CredentialStore.IsValidSecret(secret));
        }

        [Fact]
        public void StoredCredentialsComeBackThroughCurrent()
        {
            // These write static SessionState, so the values stay for the whole test process.
            CredentialStore.StoreUserName("someone");
            CredentialStore.StoreClientSecret("GOCSPX-secret");

            Assert.Equal("someone", CredentialStore.Current.UserName);
            Assert.Equal("GOCSPX-secret", CredentialStore.Current.ClientSecret);
        }
    }
}
