// Stand-in for the SmartFox client's byte buffer (plain stand-in): holds the bytes of a binary dump.
namespace Sfs2X.Util
{
    public class ByteArray
    {
        public ByteArray(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; private set; }

        public int Length
        {
            get { return Bytes.Length; }
        }
    }
}
