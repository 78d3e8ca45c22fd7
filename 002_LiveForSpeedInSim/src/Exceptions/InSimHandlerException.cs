using System;

namespace LiveForSpeed.InSim.Exceptions
{
	/// <summary>
	/// Base exception thrown by the InSimHandler.
	/// </summary>
	public abstract class InSimHandlerException : Exception
	{
		/// <summary>
		/// Leaves Message at the framework default, so subclasses built this way carry no custom
		/// text.
		/// </summary>
		internal InSimHandlerException() 
		{
		}

		/// <summary>
		/// Keeps the underlying failure as InnerException so callers can see why the handler
		/// failed.
		/// </summary>
		internal InSimHandlerException(Exception innerException) : base("InsimHandler experienced an innnter failure",innerException)
		{
		}

		/// <summary>
		/// NotConnected - thrown if a method that requires a connection is used before a connection has been established
		/// </summary>
		public class NotConnected : InSimHandlerException
		{
			/// <summary>
			/// Create an exception - to be thrown if a method that requires a connection is used before a connection has been established
			/// </summary>
			public NotConnected()
			{
			}
		}

		/// <summary>
		/// ConnectionFailed - thrown if the establishment of a connection with LFS fails
		/// </summary>
		public class ConnectionFailed : InSimHandlerException
		{
			/// <summary>
			/// Internal so only the library can raise it, always wrapping the socket or connect
			/// error that caused it.
			/// </summary>
			internal ConnectionFailed(Exception innerException) : base(innerException)
			{
			}
		}

		/// <summary>
		/// NoVersion - thrown if LFS fails to respond to a version request
		/// </summary>
		public class NoVersion : InSimHandlerException
		{
			/// <summary>
			/// Create an exception - thrown if LFS fails to respond to a version request
			/// </summary>
			public NoVersion()
			{
			}
		}

		/// <summary>
		/// NoInitialState - thrown if LFS fails to send a state request
		/// </summary>
		public class NoInitialState : InSimHandlerException
		{
			/// <summary>
			/// Create an exception - thrown if LFS fails to send a state request
			/// </summary>
			public NoInitialState()
			{
			}
		}

		/// <summary>
		/// AlreadyInitialized - thrown if SendGetVersion is called after a previous SendGetVersion has completed successfully (we assume that further data is unlikely to arrive).
		/// </summary>
		public class AlreadyInitialized : InSimHandlerException
		{
			/// <summary>
			/// Create an exception - thrown if SendGetVersion is called after a previous SendGetVersion has completed successfully (we assume that further data is unlikely to arrive).
			/// </summary>
			public AlreadyInitialized()
			{
			}
		}

	}
}
