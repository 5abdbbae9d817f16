/*
 * Declares two plain enumerations, one for where something is kept and one listing three image
 * formats.
 */
namespace Calnonex.Util.IO.WebControls.Image
{
    public enum Persistence { Cache, Session };

    public enum ImageType { Gif, Jpeg, Bmp };
}
