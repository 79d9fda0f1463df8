// Run by UpdateCheckTests under faketime: the service's start, then Service1's nightly update handler, as its timer calls it.
using System.Reflection;
Assembly service = Assembly.LoadFrom(Environment.GetEnvironmentVariable("WSM_SERVICE"));
object svc = Activator.CreateInstance(service.GetType("ZenbeZa.Service1"));
svc.GetType().GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(svc, new object[] { new string[0] });
svc.GetType().GetMethod("tm_update_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(svc, new object[] { null, null });
