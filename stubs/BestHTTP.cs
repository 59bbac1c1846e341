// Stand-in for the BestHTTP library's types that src/BestHTTP names in its declarations: empty
// classes, since nothing in the game calls them.
namespace BestHTTP
{
	public class HTTPRequest
	{
	}

	public class HTTPResponse
	{
	}
}

namespace BestHTTP.Connections
{
	public class ConnectionBase
	{
	}
}

namespace BestHTTP.ServerSentEvents
{
	public class EventSource
	{
	}

	public class Message
	{
	}
}
