namespace RPC.VM
{
  public partial class VMRestoreExecParamV2 { }

  public partial class VMBackupExecParamV2 { }

  public partial class VMFastRestoreExecParam { }

  public partial class VMFastRestoreReturn { }

  public partial class VMFastRestoreDeleteParam { }

  public partial class VMRelocateExecParam { }

  public partial class VMRelocateReturn { }
}
