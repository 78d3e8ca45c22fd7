using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Messages;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Details about a LFS server message, a host message or spinner message
	/// </summary>
	public class Message 
	{
		string message;
		string userName;
		string playerName;
		bool isSplitMessage;

		/// <summary>
		/// Plain message: UserName and PlayerName stay null and IsSplitMessage stays false.
		/// </summary>
		internal Message(MsgOut msg)
		{
			message = Byte2String.GetString(msg.Packet.Msg);
		}

		/// <summary>
		/// Split message: the sender's username and driver name are decoded along with the text.
		/// </summary>
		internal Message(MsgSplit msg)
		{
			isSplitMessage = true;
			message = Byte2String.GetString(msg.Packet.Msg);
            userName = Byte2String.GetString(msg.Packet.UName);
            playerName = Byte2String.GetString(msg.Packet.PName);
		}

		/// <summary>
		/// Gets whether or not this object is a message with a split flag.
		/// </summary>
		public bool IsSplitMessage
		{
			get
			{
				return isSplitMessage;
			}
		}

		/// <summary>
		/// The text of the message
		/// </summary>
		public string MessageText
		{
			get
			{
				return message;
			}
		}

		/// <summary>
		/// For a Split Message This will be the username of the originator
		/// </summary>
		public string UserName
		{
			get
			{
				return userName;
			}
		}
	
		/// <summary>
		/// For a Split Message this will be the PlayerName (driver name) of the originator
		/// </summary>
		public string PlayerName
		{
			get
			{
				return playerName;
			}
		}

        private static readonly ILog log = LogManager.GetLogger(typeof(Message));
    }
}
