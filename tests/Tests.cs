/*
 * Tests drive the plugin only through SendMessage, as the host does, and reach each placed
 * object's private health through reflection, starting it at 100. Together they show that the 21st
 * Update cuts each active object's max health to a quarter, that inactive objects are left alone,
 * and that an object with null health stops the scan.
 */
#:package xunit.v3@3.2.2
#:project ../src/QuickBreak.csproj
using HarmonyLib;
using Oc;
using Xunit;

public class QuickBreakTests
{
    QuickBreak.QuickBreak plugin = new QuickBreak.QuickBreak();

    OcHealth Health(OcStaticObj obj)
    {
        return (OcHealth)AccessTools.Field(typeof(OcStaticObj), "_Health").GetValue(obj);
    }

    OcStaticObj Place()
    {
        var obj = new OcStaticObj();
        Health(obj).SetMaxHealth(100, false);
        return obj;
    }

    void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            plugin.SendMessage("Update");
        }
    }

    [Fact]
    public void LoadsThenCutsEachActiveObjectOnce()
    {
        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        plugin.SendMessage("Awake");
        Assert.Contains("Quick Break Loaded", log.ToString());
        var active = Place();
        var inactive = Place();
        inactive.gameObject.activeSelf = false;
        Frames(20);
        Assert.Equal(100, Health(active).MaxHP);
        // The 21st Update makes the first cut, from 100 to 25. The 21 frames after it leave the
        // value at 25, so each object is cut only once.
        Frames(1);
        Assert.Equal(25, Health(active).MaxHP);
        Frames(21);
        Assert.Equal(25, Health(active).MaxHP);
        Assert.Equal(100, Health(inactive).MaxHP);
    }

    [Fact]
    public void HiddenObjectIsForgottenAndCutAgain()
    {
        var obj = Place();
        Frames(21);
        obj.gameObject.activeSelf = false;
        Frames(21);
        obj.gameObject.activeSelf = true;
        Frames(21);
        // The object is cut twice: from 100 to 25, then, after it is hidden and shown again, from
        // 25 to 6.25.
        Assert.Equal(6.25f, Health(obj).MaxHP);
    }

    [Fact]
    public void ExceptionEndsScanQuietly()
    {
        var broken = new OcStaticObj();
        AccessTools.Field(typeof(OcStaticObj), "_Health").SetValue(broken, null);
        var after = Place();
        Frames(21);
        Assert.Equal(100, Health(after).MaxHP);
        // The stub's scene list is static and shared by every test, so this object stays in later
        // scans. Marking it inactive lets those scans leave it alone, as they do other inactive
        // objects.
        broken.gameObject.activeSelf = false;
    }
}
