/*
 * Groups the files, sounds, flashes, images and notes attached to a datapage; every list stays
 * null until it is set.
 */
using System.Collections.Generic;

namespace DigitalBook
{
    /// <summary>
    /// The "attach" element of a datapage.
    /// </summary>
    public class Attach
    {
        public List<sFile> Xml_FileList { get; set; }
        public List<Audio> Xml_AudioList { get; set; }
        public List<Flash> Xml_FlashList { get; set; }
        public List<sImage> Xml_ImageList { get; set; }
        public List<cNote> Xml_NoteList { get; set; }
    }
}
