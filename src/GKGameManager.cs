// The communicator of an iPhone player with Game Center.
public class GKGameManager : BaseCommunicator
{
}
