namespace ZenriVel.Sequence;

// Something that names a shell command to run (a sequence, a show item): the key of the command in ShellCommands.
public interface IShellCommandInfo
{
    string? CommandKey { get; }
}
