/*
 * Holds one image record as four plain properties over private fields, with no validation, so
 * anything assigned, including null strings, is stored and returned unchanged.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class BpropertyComUserImages
    {
        /// <summary>
        /// Backing fields are hidden from the debugger so that watch windows show only the public
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string externalId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int imageHeight;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long imageId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string imageUrl;

        public string external_id
        {
            get => externalId;
            set => externalId = value;
        }

        public int height
        {
            get => imageHeight;
            set => imageHeight = value;
        }

        public long id
        {
            get => imageId;
            set => imageId = value;
        }

        public string url
        {
            get => imageUrl;
            set => imageUrl = value;
        }

        /// <summary>
        /// A new record has null strings and zero for both height and id until they are set.
        /// </summary>
        public BpropertyComUserImages() { }
    }
}
