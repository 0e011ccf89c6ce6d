/*
 * An ApplicationException subclass that only carries a message describing a bad replay package.
 */
using System;

namespace ObvaLin.Components.Exceptions {
	public class BadReplayPackageException : ApplicationException {
		public BadReplayPackageException(string message) : base(message) {
		}
	}
}
