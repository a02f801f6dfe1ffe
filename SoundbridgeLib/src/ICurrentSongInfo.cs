/*
 * Contract for returning the current song's details through an out SongInfo.
 */
namespace SoundbridgeLib
{
    public interface ICurrentSongInfo
    {
        void GetCurrentSongInfo(out SongInfo si);
    }
}
