// The communicator of a Windows player or the editor.
public class BTGameManager : BaseCommunicator
{
}
