using System;

// a message that applies itself when received
[Serializable]
public class NetworkEvent
{
	public byte[] Serialize()
	{
		return BitSerializer.Serialize(this);
	}

	public static NetworkEvent Deserialize(byte[] data)
	{
		return (NetworkEvent)BitSerializer.Deserialize(data);
	}

	public virtual void Do()
	{
	}
}
