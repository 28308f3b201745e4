# Stands in for the Hyper-V PowerShell module of a Hyper-V host: a manifest for the stand-in module
# Hyper-V.psm1, which keeps the host's virtual machines as JSON records and real disk files under the
# folder named by the environment variable HYPERV_STUB_ROOT.
@{
    RootModule        = 'Hyper-V.psm1'
    ModuleVersion     = '2.0.0.0'
    GUID              = 'a3d9c8e2-4f1b-4d6a-9c35-7b2e1f0d8a64'
    FunctionsToExport = @('Get-VMHost', 'Get-VM', 'Get-VMHardDiskDrive', 'Get-VHD', 'New-VM', 'Set-VM',
                          'Add-VMHardDiskDrive', 'Remove-VM', 'Get-CimInstance')
    CmdletsToExport   = @()
    AliasesToExport   = @()
}
