// A stand-in for the Flux sequencer's track base class: the sequencer calls UpdateEvents on each
// track every frame.
namespace Flux
{
    public abstract class FTrack
    {
        public abstract void UpdateEvents(int frame, float time);
    }
}
