/*
 * Signs a message by passing its text through an optional DKIM signer and then an optional
 * DomainKeys signer, each taking the previous output.
 */
namespace DKIM
{
    public class EmailSigner : IEmailSigner
    {
        private readonly IEmailSigner _dkimSigner;

        private readonly IEmailSigner _domainKeySigner;

        public EmailSigner(IEmailSigner domainKeySigner, IEmailSigner dkimSigner)
        {
            _domainKeySigner = domainKeySigner;
            
            _dkimSigner = dkimSigner;
        }

        public string SignEmail(string text)
        {
            // A null signer is skipped, so with both null the text comes back unchanged.
            if (_dkimSigner != null)
            {
                text = _dkimSigner.SignEmail(text);
            }

            if (_domainKeySigner != null)
            {
                text = _domainKeySigner.SignEmail(text);
            }

            return text;
        }
    }
}
