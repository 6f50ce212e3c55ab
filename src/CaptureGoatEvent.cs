/*
 * Turns the bytes of a capture request into the id of the player asking.
 */
using NetworkPackets;

public class CaptureGoatEvent
{
	public int requesterId;

	// reads what NetworkManager.NSGoatCapReq sends: a GoatCaptureReq
	public static CaptureGoatEvent Deserialize(byte[] data)
	{
		CaptureGoatEvent e = new CaptureGoatEvent();
		// A payload of any other type throws an invalid cast.
		e.requesterId = ((GoatCaptureReq)BitSerializer.Deserialize(data)).RequesterId;
		return e;
	}
}
