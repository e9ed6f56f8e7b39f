// Stand-in for ElveVoLib's ElveVoMail (the maker's library, not available): the program only
// constructs it, with a timeout in milliseconds.
namespace ElveVoLib
{
    public class ElveVoMail
    {
        public ElveVoMail(int timeout)
        {
        }
    }
}
