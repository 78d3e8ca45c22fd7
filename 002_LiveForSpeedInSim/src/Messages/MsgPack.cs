using System;

using LiveForSpeed.InSim.PacketInfo;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// A received InSimPack: the id and a 32 bit value at offset 4.
	/// </summary>
	internal abstract class MsgPack : IServerMessage
	{
		protected InSimPack packet = new InSimPack();

		protected MsgPack(InSimId id, byte[] message)
		{
			packet.Id = id;
			packet.Value = BitConverter.ToInt32(message, 4);
		}

		public InSimPack Packet
		{
			get
			{
				return packet;
			}
		}

		public InSimId GetId()
		{
			return packet.Id;
		}
	}

	/// <summary>
	/// Multiplayer end (MPE); the value is unused.
	/// </summary>
	internal class MsgMultiplayerEnd : MsgPack
	{
		public MsgMultiplayerEnd(InSimId id, byte[] message) : base(PacketId.InSimMultiEnd, message)
		{
		}
	}

	/// <summary>
	/// Vote cancelled (VTC); the value is unused.
	/// </summary>
	internal class MsgVoteCancel : MsgPack
	{
		public MsgVoteCancel(InSimId id, byte[] message) : base(PacketId.VoteCancel, message)
		{
		}
	}

	/// <summary>
	/// Vote result (VTA); the value is the Vote that was carried out.
	/// </summary>
	internal class MsgVoteAction : MsgPack
	{
		public MsgVoteAction(InSimId id, byte[] message) : base(PacketId.VoteAction, message)
		{
		}
	}

	/// <summary>
	/// Race time (RTP); the value is the time in hundredths of a second.
	/// </summary>
	internal class MsgRaceTime : MsgPack
	{
		public MsgRaceTime(InSimId id, byte[] message) : base(PacketId.RaceTime, message)
		{
		}
	}

	/// <summary>
	/// Race end (REN); the value is the VerifyId.
	/// </summary>
	internal class MsgRaceTrackAckRaceEnd : MsgPack, IRaceTrackMessage, IRequiresAckMessage
	{
		public MsgRaceTrackAckRaceEnd(InSimId id, byte[] message) : base(PacketId.RaceTrackAckRaceEnd, message)
		{
		}

		public ushort VerifyId
		{
			get
			{
				return (ushort)packet.Value;
			}
		}
	}

	/// <summary>
	/// Race data cleared (CLR); the value is the VerifyId.
	/// </summary>
	internal class MsgRaceTrackAckClearRace : MsgPack, IRaceTrackMessage, IRequiresAckMessage
	{
		public MsgRaceTrackAckClearRace(InSimId id, byte[] message) : base(PacketId.RaceTrackAckClearRace, message)
		{
		}

		public ushort VerifyId
		{
			get
			{
				return (ushort)packet.Value;
			}
		}
	}
}
