// The host's part: loads the plugin, places static objects, runs frames.
#:project ../src/QuickBreak.csproj
using HarmonyLib;
using Oc;

var plugin = new QuickBreak.QuickBreak();
plugin.SendMessage("Awake");
foreach (var arg in args)
{
    var parts = arg.Split(':');
    var obj = new OcStaticObj { StaticObjType = parts[0] };
    ((OcHealth)AccessTools.Field(typeof(OcStaticObj), "_Health").GetValue(obj)).SetMaxHealth(float.Parse(parts[1]), false);
}
for (int frame = 0; frame < 50; frame++)
{
    plugin.SendMessage("Update");
}
