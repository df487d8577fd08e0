/*
 * Lists the media kinds, each stored as a single byte value.
 */
namespace LecteurMultiMedia.Model
{
    enum MediaType : byte
    {
        Video = 1,
        Bitmap = 2,
        Sound = 3
    }
}
