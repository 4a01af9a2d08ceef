/*
 * Drives AccessController through a sign-in with the WebView class here, whose Navigate completes
 * at once. The helper subscribes to both controller events, starts validation with a provider and
 * a browser, then navigates the browser to the redirect address with a query, and the controller
 * judges the outcome from that navigation. The tests check which events fire and which state and
 * result follow for a code, an error, null arguments and a provider subclass. They also check that
 * SignOut resets both controller and provider, and cover the static profile directory and the
 * certificate flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Applications.Core.Interop.Windows;
using Microsoft.Toolkit.Wpf.UI.Controls;
using Xunit;

namespace Tests.ApplicationsCoreInteropWindows
{
    public class AccessControllerTests
    {
        /// <summary>
        /// Both addresses are only compared against and never loaded, since this WebView renders
        /// nothing.
        /// </summary>
        static readonly Uri SignIn = new Uri("https://login.example.com/authorize");
        static readonly Uri Redirect = new Uri("https://app.example.com/signin");

        /// <summary>
        /// A subclass with the same two addresses; the second test expects validation through it to
        /// stop at Validating even when the redirect carries a code.
        /// </summary>
        class OtherProvider : AuthenticationProvider
        {
            public OtherProvider() : base(SignIn, Redirect) { }
        }

        static AccessController Validate(string query, List<string> events, WebView browser = null, AuthenticationProvider provider = null)
        {
            AccessController controller = new AccessController();
            controller.Validating += (s, e) => events.Add("Validating " + controller.State);
            controller.Validated += (s, e) => events.Add("Validated " + controller.Result);
            browser ??= new WebView();
            controller.Validate(provider ?? new AuthenticationProvider(SignIn, Redirect), browser);
            Assert.Equal(AccessControllerState.Validating, controller.State);
            browser.Navigate(new Uri(Redirect, query));
            return controller;
        }

        [Fact]
        public void ValidateGrantsOnCodeAndDeniesOnError()
        {
            List<string> events = new List<string>();
            // A code parameter leads to AccessGranted and an error parameter, below, to
            // AccessDenied; in both cases Validating comes before Validated, once each.
            AccessController controller = Validate("?code=abc&state=1", events);
            Assert.Equal(new[] { "Validating Validating", "Validated AccessGranted" }, events);
            Assert.Equal(AccessControllerState.Validated, controller.State);
            Assert.Equal(ValidationResult.AccessGranted, controller.Result);

            events.Clear();
            controller = Validate("?error=access_denied", events);
            Assert.Equal(new[] { "Validating Validating", "Validated AccessDenied" }, events);
            Assert.Equal(AccessControllerState.Validated, controller.State);
        }

        [Fact]
        public void NullArgumentsAndSubclassEventsChangeNothing()
        {
            AccessController controller = new AccessController();
            int raised = 0;
            controller.Validating += (s, e) => raised++;
            // Either null argument makes Validate return without raising Validating or leaving
            // Idle.
            controller.Validate(null, new WebView());
            controller.Validate(new AuthenticationProvider(SignIn, Redirect), null);
            Assert.Equal(0, raised);
            Assert.Equal(AccessControllerState.Idle, controller.State);

            List<string> events = new List<string>();
            controller = Validate("?code=abc", events, null, new OtherProvider());
            Assert.Equal(new[] { "Validating Validating" }, events);
            Assert.Equal(AccessControllerState.Validating, controller.State);
            Assert.Equal(ValidationResult.NotValidated, controller.Result);
        }

        [Fact]
        public void SignOutForgetsTheGrant()
        {
            AuthenticationProvider provider = new AuthenticationProvider(SignIn, Redirect);
            AccessController controller = Validate("?code=abc", new List<string>(), null, provider);
            // The same provider instance is passed in so its Result can be read after SignOut has
            // reset it.
            controller.SignOut();
            Assert.Equal(AuthenticationResult.None, provider.Result);
            Assert.Equal(AccessControllerState.Idle, controller.State);
            Assert.Equal(ValidationResult.NotValidated, controller.Result);
        }

        [Fact]
        public void UserProfilesDirectoryIsCreatedAndListed()
        {
            string directory = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid());
            // Setting the static directory is expected to create the folder, as the next assertion
            // checks without creating it by hand.
            AccessController.UserProfilesDirectory = directory;
            try
            {
                Assert.True(Directory.Exists(directory));
                Assert.Empty(AccessController.GetUserProfiles());
                File.WriteAllText(Path.Combine(directory, "a.profile"), "a");
                File.WriteAllText(Path.Combine(directory, "b.profile"), "b");
                List<UserProfile> profiles = AccessController.GetUserProfiles();
                Assert.Equal(2, profiles.Count);
                // Each profile is disposed before the finally block deletes the folder.
                profiles.ForEach(p => p.Dispose());
            }
            finally
            {
                Directory.Delete(directory, true);
            }
            // With the folder gone, GetUserProfiles is expected to return an empty list rather
            // than throw.
            Assert.Empty(AccessController.GetUserProfiles());
        }

        [Fact]
        public void InitializeRefusesTheCertificateAndDisposeTwiceIsHarmless()
        {
            AccessController controller = new AccessController();
            // Initialize here finds no providers and leaves the certificate unvalidated; the
            // second Dispose must not throw.
            controller.Initialize();
            Assert.Empty(controller.Providers);
            Assert.False(AccessController.DigitalCertificateValidated);
            controller.Dispose();
            controller.Dispose();
        }
    }
}
