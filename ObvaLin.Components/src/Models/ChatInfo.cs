/*
 * Immutable record of one chat message: the sender, the kind of addressee, an optional target
 * player and the text, with the send time kept as a TimeSpan.
 */
using System;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models {
    public class ChatInfo {
        private readonly TimeSpan time;
        private readonly Player from;
        private readonly TalkTo to;
        private readonly Player toPlayer;
        private readonly string message;

        public ChatInfo(int time, Player from, TalkTo to, Player toPlayer, string message) {
            // The int is read as milliseconds, so 1500 becomes a TimeSpan of 1.5 seconds.
            this.time = new TimeSpan(0, 0, 0, 0, time);
            this.from = from;
            this.to = to;
            this.toPlayer = toPlayer;
            this.message = message;
        }

        public TimeSpan Time {
            get { return time; }
        }

        public Player From {
            get { return from; }
        }

        public TalkTo To {
            get { return to; }
        }

        public string Message {
            get { return message; }
        }
		
		public Player ToPlayer {
			get { return toPlayer; }
		}
    }
}
