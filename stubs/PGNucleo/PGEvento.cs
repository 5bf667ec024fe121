// Stand-in for PGNucleo's PGEvento (host framework): the base of every event sent to or from the server, and the host's one-minute tick.
namespace PGNucleo
{
    public class PGEvento
    {
    }

    public class PGEvento_Timer1m : PGEvento
    {
    }
}
