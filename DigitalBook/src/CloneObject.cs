/*
 * Base type whose Clone returns null unless a subclass overrides it.
 */
using System;

namespace DigitalBook
{
    [ Serializable ]
    public class CloneObject
    {
        public virtual object Clone()
        {
            return null;
        }
    }
}
