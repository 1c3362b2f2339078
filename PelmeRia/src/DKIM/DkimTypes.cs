/*
 * Declares the option enums and the contracts for DKIM and DomainKeys signing: IEmailSigner
 * returns signed message text, IPrivateKeySigner hashes or signs raw bytes with a chosen
 * SigningAlgorithm, and IDebug receives trace and content output.
 */
using JetBrains.Annotations;

namespace DKIM
{
    public enum DkimCanonicalizationAlgorithm
    {
        Simple = 0,
        Relaxed = 1,
    }

    public enum DomainKeyCanonicalizationAlgorithm
    {
        Simple = 0,
        Nofws = 1,
    }

    public enum SigningAlgorithm
    {
        RSASha1 = 0,
        RSASha256 = 1,
    }

    public interface IDebug
    {
        void Write(string text);
        void WriteLine(string text);
        void WriteContent(string name, string text);
        void WriteLine();
    }

    public interface IEmailSigner
    {
        [NotNull]
        string SignEmail([NotNull] string text);
    }

    public interface IPrivateKeySigner
    {
        [NotNull]
        byte[] Sign([NotNull] byte[] data, SigningAlgorithm algorithm);

        [NotNull]
        byte[] Hash([NotNull] byte[] data, SigningAlgorithm algorithm);
    }
}
