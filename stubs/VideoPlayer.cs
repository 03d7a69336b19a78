// Stand-in for Unity's VideoPlayer: no video is decoded; the scene sets isPlaying.
namespace UnityEngine.Video;

public class VideoPlayer : Component { public bool isPlaying; }
