/*
 * Declares playback states and a disposable stream contract that takes frames and exposes a path.
 */
using System;

namespace App
{

	internal enum PlaybackState
	{

		Idle,

		Running,

		Paused,

		Stopped,

		Failed
	}

	internal interface IVideoStream : IDisposable
	{
		string VideoPath {
			get;
		}


		void AppendFrame(byte[] data, uint size);

	}
}
