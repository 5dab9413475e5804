/*
 * Routes a Request by its Name. A name found in a lazily built static table is mapped to an index,
 * its argument count is checked, and the matching member among al through aw is called with those
 * arguments. Any other request, including one with a null or unknown name, goes to
 * HandleGeneralRequestAsync with the same arguments. Each handler keeps the target type and object
 * it was given, two canned responses and six string lists taken from f.dq.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoGRAPHHTTP2OLE;

internal partial class OleRequestHandler
{
    /// <summary>
    /// Fixed literal text, unlike the other strings here, which all come from f.dq.
    /// </summary>
    private const string ErrorText = "error";

    private readonly Type targetType;

    private readonly object target;

    /// <summary>
    /// A single instance is returned by every dispatch case whose argument count does not match, so
    /// all such replies are the same object. It shares its Name with failureResponse and differs
    /// only in Value.
    /// </summary>
    private readonly Response invalidArgumentsResponse = new Response { Name = f.dq(22), Value = f.dq(294) };

    /// <summary>
    /// Built per handler like the other fields, but HandleRequestAsync never returns it directly.
    /// </summary>
    private readonly Response failureResponse = new Response { Name = f.dq(22), Value = f.dq(327) };

    /// <summary>
    /// This list and the five below are filled from f.dq each time a handler is created. The field
    /// references are readonly, but the List instances themselves can still be changed.
    /// </summary>
    private readonly List<string> firstNameList = new List<string>
    {
        f.dq(1), f.dq(358), f.dq(377), f.dq(402), f.dq(167), f.dq(194)
    };

    private readonly List<string> secondNameList = new List<string>
    {
        f.dq(33), f.dq(429), f.dq(448), f.dq(465), f.dq(484), f.dq(501), f.dq(522), f.dq(539), f.dq(558), f.dq(595),
        f.dq(626), f.dq(651), f.dq(674), f.dq(699), f.dq(718), f.dq(735), f.dq(758), f.dq(781), f.dq(806), f.dq(823),
        f.dq(844), f.dq(865), f.dq(886), f.dq(907), f.dq(928), f.dq(949), f.dq(970), f.dq(219)
    };

    private readonly List<string> thirdNameList = new List<string>
    {
        f.dq(991), f.dq(50), f.dq(1024), f.dq(1041), f.dq(1068), f.dq(1097), f.dq(1122), f.dq(1159), f.dq(1192), f.dq(1219),
        f.dq(1252), f.dq(1277), f.dq(1312), f.dq(1349), f.dq(1384), f.dq(1417), f.dq(1440), f.dq(1469), f.dq(1490), f.dq(1521),
        f.dq(1554), f.dq(1585), f.dq(1614), f.dq(1639), f.dq(1664), f.dq(1687), f.dq(1712), f.dq(1737), f.dq(1762), f.dq(1789),
        f.dq(1828), f.dq(1863), f.dq(1902), f.dq(1937), f.dq(1976), f.dq(2011), f.dq(2050), f.dq(2085), f.dq(2116), f.dq(2155),
        f.dq(2194), f.dq(2223), f.dq(2254), f.dq(2293), f.dq(2332), f.dq(2361), f.dq(2408), f.dq(236), f.dq(2455), f.dq(2486),
        f.dq(2525), f.dq(2556), f.dq(2587), f.dq(2626), f.dq(2657), f.dq(2688), f.dq(2727), f.dq(2758), f.dq(2789), f.dq(2828),
        f.dq(2859), f.dq(2890), f.dq(2929), f.dq(2960), f.dq(2991), f.dq(3030), f.dq(3061), f.dq(3092), f.dq(3131), f.dq(3162),
        f.dq(3193), f.dq(3232), f.dq(3263), f.dq(3298), f.dq(3339), f.dq(3380), f.dq(3421)
    };

    private readonly List<string> fourthNameList = new List<string>
    {
        f.dq(69), f.dq(3462), f.dq(3477), f.dq(3506), f.dq(3541), f.dq(3568), f.dq(3597), f.dq(3632), f.dq(3669), f.dq(3708),
        f.dq(3745), f.dq(3782), f.dq(3807), f.dq(3838), f.dq(3861), f.dq(3886), f.dq(3917), f.dq(3950), f.dq(3985), f.dq(4018),
        f.dq(4051), f.dq(4078), f.dq(4105), f.dq(4132), f.dq(4159), f.dq(4186), f.dq(4213), f.dq(4240), f.dq(4269), f.dq(4310),
        f.dq(4347), f.dq(4388), f.dq(4425), f.dq(4466), f.dq(4503), f.dq(4544), f.dq(4581), f.dq(4614), f.dq(4655), f.dq(4696),
        f.dq(4727), f.dq(4760), f.dq(4801), f.dq(4842)
    };

    private readonly List<string> fifthNameList = new List<string>
    {
        f.dq(90), f.dq(4873), f.dq(4898), f.dq(4933), f.dq(4966), f.dq(4999), f.dq(5026), f.dq(5053), f.dq(5084), f.dq(5115),
        f.dq(5146), f.dq(5177), f.dq(5208), f.dq(5239), f.dq(5270), f.dq(5301), f.dq(5326), f.dq(5351), f.dq(5376), f.dq(5401),
        f.dq(5426), f.dq(5451), f.dq(5476), f.dq(5501), f.dq(5538), f.dq(5571), f.dq(5602), f.dq(5639), f.dq(5666), f.dq(5699),
        f.dq(5738), f.dq(5767), f.dq(5792)
    };

    private readonly List<string> sixthNameList = new List<string>
    {
        f.dq(117), f.dq(5821), f.dq(5850), f.dq(5885), f.dq(5910), f.dq(5947), f.dq(5986), f.dq(6019), f.dq(6054)
    };

    /// <summary>
    /// Shared by all handlers and stays null until the first request with a non-null name builds
    /// it.
    /// </summary>
    private static Dictionary<string, int> commandIndexes;

    /// <summary>
    /// Stores both values as given, with no null or type-compatibility check.
    /// </summary>
    public OleRequestHandler(Type targetType, object target)
    {
        this.targetType = targetType;
        this.target = target;
    }

    public async Task<object> HandleRequestAsync(Request request)
    {
        // A null argument array is replaced with a new array and written back into the request, so
        // the caller's Request is changed and the Length checks below never meet null.
        if (request.Args == null)
        {
            request.Args = new string[e.dj(744)];
        }
        string[] args = request.Args;
        string name = request.Name;
        if (name != null)
        {
            if (commandIndexes == null)
            {
                // Capacity and mapped values come from e.dj. The table is filled in a local and
                // stored only after every entry is added, and Add would throw if two names were
                // equal.
                Dictionary<string, int> indexes = new Dictionary<string, int>(e.dj(748));
                indexes.Add(f.dq(7337), e.dj(752));
                indexes.Add(f.dq(7354), e.dj(756));
                indexes.Add(f.dq(7367), e.dj(760));
                indexes.Add(f.dq(7382), e.dj(764));
                indexes.Add(f.dq(7399), e.dj(768));
                indexes.Add(f.dq(7422), e.dj(772));
                indexes.Add(f.dq(7449), e.dj(776));
                indexes.Add(f.dq(7468), e.dj(780));
                indexes.Add(f.dq(7483), e.dj(784));
                indexes.Add(f.dq(7500), e.dj(788));
                indexes.Add(f.dq(7521), e.dj(792));
                commandIndexes = indexes;
            }
            int index;
            // Names missing from the table, and names whose index matches no case, skip the switch
            // and reach the general handler.
            if (commandIndexes.TryGetValue(name, out index))
            {
                switch (index)
                {
                    // Each case accepts only an exact argument count; any other count returns the
                    // shared invalid-arguments response without calling the target member.
                    case 0:
                        if (args.Length == e.dj(796))
                        {
                            return al(args[e.dj(800)]);
                        }
                        return invalidArgumentsResponse;
                    case 1:
                        if (args.Length == e.dj(804))
                        {
                            return am(args[e.dj(808)], args[e.dj(812)]);
                        }
                        return invalidArgumentsResponse;
                    case 2:
                        if (args.Length == e.dj(816))
                        {
                            return an(args[e.dj(820)]);
                        }
                        return invalidArgumentsResponse;
                    case 3:
                        if (args.Length == e.dj(824))
                        {
                            return ao(args[e.dj(828)], args[e.dj(832)]);
                        }
                        return invalidArgumentsResponse;
                    case 4:
                        if (args.Length == e.dj(836))
                        {
                            return ap(args[e.dj(840)], args[e.dj(844)]);
                        }
                        return invalidArgumentsResponse;
                    case 5:
                        if (args.Length == e.dj(848))
                        {
                            return aq(args[e.dj(852)], args[e.dj(856)]);
                        }
                        return invalidArgumentsResponse;
                    // This case and case 8 never look at the arguments, so any count, including
                    // zero, is accepted.
                    case 6:
                        return ar();
                    case 7:
                        if (args.Length == e.dj(860))
                        {
                            return at(args[e.dj(864)]);
                        }
                        return invalidArgumentsResponse;
                    case 8:
                        return au();
                    case 9:
                        if (args.Length == e.dj(868))
                        {
                            return av(args[e.dj(872)]);
                        }
                        return invalidArgumentsResponse;
                    case 10:
                        if (args.Length == e.dj(876))
                        {
                            return aw(args[e.dj(880)]);
                        }
                        return invalidArgumentsResponse;
                }
            }
        }
        // This is the only awaited path, so when a switch case returns, the task is already
        // complete. request.Name is passed unchanged here and may be null.
        return await HandleGeneralRequestAsync(request.Name, args);
    }
}
