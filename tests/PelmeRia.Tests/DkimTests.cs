/*
 * Checks that the mail signer places each signer's header above the mail, and checks the
 * whitespace helpers these signers rely on.
 */
using DKIM;
using Xunit;

namespace PelmeRia.Tests
{
    public class DkimTests
    {
        /// <summary>
        /// Its header line records the length of the text it received with all whitespace removed,
        /// so the test can see what each signer was given.
        /// </summary>
        private class HeaderSigner : IEmailSigner
        {
            private readonly string _header;
            public HeaderSigner(string header) { _header = header; }
            public string SignEmail(string text) { return _header + ": " + text.RemoveWhitespace().Length + "\r\n" + text; }
        }

        [Fact]
        public void SignsWithDkimFirstThenDomainKey()
        {
            var mail = "Subject: a\r\n\r\nbody\r\n";
            var signed = new EmailSigner(new HeaderSigner("DomainKey-Signature"), new HeaderSigner("DKIM-Signature")).SignEmail(mail);
            // The DKIM signer runs first and sees the 13 non-blank characters of the mail. The
            // DomainKey signer then sees the mail plus the DKIM line: 15 + 2 + 13 = 30. With no
            // signers, the mail comes back unchanged.
            Assert.Equal("DomainKey-Signature: 30\r\nDKIM-Signature: 13\r\n" + mail, signed);
            Assert.Equal(mail, new EmailSigner(null, null).SignEmail(mail));
        }

        [Fact]
        public void ReducesAndRemovesWhitespace()
        {
            // Runs of whitespace collapse to one space and a trailing run is dropped, but a
            // leading run stays as one space.
            Assert.Equal("a b", "a \t\r\n b ".ReduceWitespace());
            Assert.Equal(" a", "  a".ReduceWitespace());
            Assert.Equal("ab", " a\t\r\nb ".RemoveWhitespace());
            // A no-break space is not counted as whitespace.
            Assert.False('\u00a0'.IsWhiteSpace());
        }
    }
}
