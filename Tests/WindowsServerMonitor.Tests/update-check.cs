// Run by UpdateCheckTests under faketime: the service's start, then Service1's nightly update
// handler, as its timer calls it; then it waits for the patcher it started.
using System.Reflection;
Assembly service = Assembly.LoadFrom(Environment.GetEnvironmentVariable("WSM_SERVICE"));
object svc = Activator.CreateInstance(service.GetType("ZenbeZa.Service1"));
object started = svc.GetType().GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(svc, new object[] { new string[0] });
object checkedForUpdate = svc.GetType().GetMethod("tm_update_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(svc, new object[] { null, null });
System.Threading.Thread.Sleep(3000);
