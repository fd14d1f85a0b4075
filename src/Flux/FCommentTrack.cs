/*
 * Defines a Flux track type whose per-frame event update performs no work.
 */
using UnityEngine;



namespace Flux {
    public class FCommentTrack : FTrack {
        public FCommentTrack() {

        }

        public override void UpdateEvents(int frame, float time) {
            // nothing
        }

    }
}
