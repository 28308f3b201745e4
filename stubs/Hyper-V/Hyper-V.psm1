# Stands in for a Hyper-V host as the agent reaches it through PowerShell: the Hyper-V module's cmdlets
# the agent calls, and Get-CimInstance for the classes it queries (Win32_OperatingSystem, Win32_Volume,
# Win32_ComputerSystemProduct). The host lives in the folder named by $env:HYPERV_STUB_ROOT:
#   host.json                     Caption, Version, UUID of the host (missing values are filled and saved)
#   Virtual Machines/<Id>.json    one record per VM: Id, Name, ProcessorCount, MemoryStartup (bytes),
#                                 State, Generation, Path, HardDrives [{ControllerType, ControllerNumber,
#                                 ControllerLocation, Path}]
#   Virtual Hard Disks/           the host's default disk folder; disk files are real files of any bytes
# Volumes are the file system holding that folder.

function Get-StubRoot {
    $root = $env:HYPERV_STUB_ROOT
    if (-not $root -or -not (Test-Path -LiteralPath $root)) { throw "Hyper-V host folder HYPERV_STUB_ROOT is not set or missing: '$root'" }
    return $root
}

function Get-VMRecordPath([string]$Id) {
    $dir = Join-Path (Get-StubRoot) 'Virtual Machines'
    $null = New-Item -ItemType Directory -Force -Path $dir
    return Join-Path $dir "$Id.json"
}

function Save-VMRecord($Record) {
    $Record | ConvertTo-Json -Depth 5 | Set-Content -LiteralPath (Get-VMRecordPath $Record.Id)
}

function Read-VMRecord($VM) {
    $file = Get-VMRecordPath $VM.Id
    if (-not (Test-Path -LiteralPath $file)) { throw "Hyper-V was unable to find a virtual machine with ID '$($VM.Id)'." }
    return Get-Content -LiteralPath $file -Raw | ConvertFrom-Json
}

function ConvertTo-VMObject($Record) {
    $memoryAssigned = if ($Record.State -eq 'Running') { [long]$Record.MemoryStartup } else { [long]0 }
    [pscustomobject]@{
        Id = [guid]$Record.Id; Name = $Record.Name
        ProcessorCount = [long]$Record.ProcessorCount; MemoryStartup = [long]$Record.MemoryStartup
        MemoryAssigned = $memoryAssigned; State = $Record.State; Generation = [int]$Record.Generation
        Path = $Record.Path; ConfigurationLocation = $Record.Path
    }
}

function Get-VMHost {
    $root = Get-StubRoot
    [pscustomobject]@{
        Name = [Environment]::MachineName; VirtualHardDiskPath = Join-Path $root 'Virtual Hard Disks'; VirtualMachinePath = $root
    }
}

function Get-VM {
    $dir = Join-Path (Get-StubRoot) 'Virtual Machines'
    Get-ChildItem -LiteralPath $dir -Filter '*.json' -ErrorAction SilentlyContinue |
        ForEach-Object { ConvertTo-VMObject (Get-Content -LiteralPath $_.FullName -Raw | ConvertFrom-Json) }
}

function Get-VMHardDiskDrive {
    param([Parameter(Mandatory, ValueFromPipeline)]$VM)
    process {
        $record = Read-VMRecord $VM
        foreach ($drive in @($record.HardDrives)) {
            if ($null -eq $drive) { continue }
            [pscustomobject]@{
                ControllerType = $drive.ControllerType; ControllerNumber = [int]$drive.ControllerNumber
                ControllerLocation = [int]$drive.ControllerLocation; Path = $drive.Path
            }
        }
    }
}

function Get-VHD {
    param([Parameter(Mandatory, Position = 0, ValueFromPipelineByPropertyName)][string]$Path)
    process {
        $file = Get-Item -LiteralPath $Path -ErrorAction Stop
        $hash = [System.Security.Cryptography.MD5]::HashData([System.Text.Encoding]::UTF8.GetBytes($file.FullName))
        [pscustomobject]@{
            Path = $file.FullName; FileSize = $file.Length; Size = $file.Length
            DiskIdentifier = ([guid]::new($hash)).ToString().ToUpper()
        }
    }
}

function New-VM {
    param([Parameter(Mandatory, Position = 0)][string]$Name, [long]$MemoryStartupBytes = 512MB,
          [int]$Generation = 1, [string]$Path, [switch]$NoVHD)
    if (-not $Path) { $Path = (Get-VMHost).VirtualMachinePath }
    $record = [pscustomobject]@{
        Id = [guid]::NewGuid().ToString(); Name = $Name; ProcessorCount = 1; MemoryStartup = $MemoryStartupBytes
        State = 'Off'; Generation = $Generation; Path = Join-Path $Path $Name; HardDrives = @()
    }
    $null = New-Item -ItemType Directory -Force -Path $record.Path
    Save-VMRecord $record
    ConvertTo-VMObject $record
}

function Set-VM {
    param([Parameter(Mandatory, ValueFromPipeline)]$VM, [long]$ProcessorCount, [long]$MemoryStartupBytes)
    process {
        $record = Read-VMRecord $VM
        if ($PSBoundParameters.ContainsKey('ProcessorCount')) { $record.ProcessorCount = $ProcessorCount }
        if ($PSBoundParameters.ContainsKey('MemoryStartupBytes')) { $record.MemoryStartup = $MemoryStartupBytes }
        Save-VMRecord $record
    }
}

function Add-VMHardDiskDrive {
    param([Parameter(Mandatory, ValueFromPipeline)]$VM, [string]$ControllerType = 'IDE', [int]$ControllerNumber = 0,
          [int]$ControllerLocation = 0, [Parameter(Mandatory)][string]$Path)
    process {
        if (-not (Test-Path -LiteralPath $Path -PathType Leaf)) { throw "The system cannot find the file '$Path'." }
        $record = Read-VMRecord $VM
        $record.HardDrives = @(@($record.HardDrives) | Where-Object { $null -ne $_ }) + [pscustomobject]@{
            ControllerType = $ControllerType; ControllerNumber = $ControllerNumber
            ControllerLocation = $ControllerLocation; Path = (Get-Item -LiteralPath $Path).FullName
        }
        Save-VMRecord $record
    }
}

function Remove-VM {
    param([Parameter(Mandatory, ValueFromPipeline)]$VM, [switch]$Force)
    process {
        $null = Read-VMRecord $VM
        Remove-Item -LiteralPath (Get-VMRecordPath $VM.Id)
    }
}

function Get-HostRecord {
    $file = Join-Path (Get-StubRoot) 'host.json'
    $hostInfo = [ordered]@{ Caption = 'Microsoft Windows Server 2019 Datacenter'; Version = '10.0.17763'
                            UUID = [guid]::NewGuid().ToString().ToUpper() }
    if (Test-Path -LiteralPath $file) {
        (Get-Content -LiteralPath $file -Raw | ConvertFrom-Json).PSObject.Properties | ForEach-Object { $hostInfo[$_.Name] = $_.Value }
    }
    $hostInfo | ConvertTo-Json | Set-Content -LiteralPath $file
    [pscustomobject]$hostInfo
}

function Get-CimInstance {
    param([Parameter(Mandatory, Position = 0)][string]$ClassName)
    $root = Get-StubRoot
    switch ($ClassName) {
        'Win32_OperatingSystem' {
            $hostInfo = Get-HostRecord
            [pscustomobject]@{ Caption = $hostInfo.Caption; Version = $hostInfo.Version
                               Name = "$($hostInfo.Caption)|$root" }
        }
        'Win32_ComputerSystemProduct' { [pscustomobject]@{ UUID = (Get-HostRecord).UUID } }
        'Win32_Volume' {
            $drive = [System.IO.DriveInfo]::GetDrives() | Where-Object { $root.StartsWith($_.Name) } |
                Sort-Object { $_.Name.Length } | Select-Object -Last 1
            [pscustomobject]@{ Name = $drive.Name; Label = $drive.VolumeLabel; DriveType = 3
                               Capacity = $drive.TotalSize; FreeSpace = $drive.AvailableFreeSpace }
        }
        default { throw "Invalid class '$ClassName'." }
    }
}
