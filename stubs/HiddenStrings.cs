// Stand-in for the decoder of the strings and numbers that OleRequestHandler hides behind f.dq
// and e.dj. It decodes nothing: f.dq answers the id's own decimal digits and e.dj the id itself,
// so distinct ids give distinct keys and every request reaches the general handler.

public static class f
{
    public static string dq(int id)
    {
        return id.ToString();
    }
}

public static class e
{
    public static int dj(int id)
    {
        return id;
    }
}
