/*
 * Checks that each settable property of ProgramDetailViewModel raises PropertyChanged under its
 * own name, in the order the properties are set.
 */
using ProgramInfo.Entity;
using ProgramInfo.MVVM;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xunit;

namespace ProgramInfo.Tests
{
  public class ProgramDetailViewModelTests
  {
    [Fact]
    public void EachSetterRaisesItsOwnName()
    {
      var vm = new ProgramDetailViewModel();
      var raised = new List<string>();
      vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

      vm.ProName = "n";
      vm.ProType = "t";
      vm.ProVersion = "v";
      vm.ProDesc = "d";
      vm.DeviceType = "m";
      vm.FunctionList = new ObservableCollection<ProgramFunctionItem>();
      // Setting null still raises the event.
      vm.SupportChips = null;

      // Matching the exact sequence means there are no extra or repeated notifications.
      Assert.Equal(new[] { "ProName", "ProType", "ProVersion", "ProDesc", "DeviceType", "FunctionList", "SupportChips" }, raised);
    }
  }
}
