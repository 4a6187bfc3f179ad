// Stand-in for Datalogics.PDFL.Library, the PDF library's session and licence check. No licence
// key is known here, so the licensed behaviour is never enabled.
using System;

namespace Datalogics.PDFL
{
    public class Library : IDisposable
    {
        public Library()
        {
        }

        /// <summary>
        /// The licence check: it answers false for every key.
        /// </summary>
        public static bool EnableLicensedBehavior(string key)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
