// Stand-in for ElveVoLib's ElveVoMail (the maker's library, not available): the program only
// constructs it, with a timeout in milliseconds.
namespace ElveVoLib
{
    public class ElveVoMail
    {
        private readonly int _timeout;

        public ElveVoMail(int timeout)
        {
            _timeout = timeout;
        }
    }
}
