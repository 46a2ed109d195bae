// Stand-in for the phone: starts the app and takes typed commands (pick TEXT, tap TEXT, menu TEXT, back).
using System;
using System.Reflection;
using StandIn;

Phone.Start(Assembly.Load("PriveNex.Droid")).Run(Console.In, Console.Out);
