/*
 * Describes the edit_sequence command line for the CommandLineParser library: optional positional
 * file paths, plus -m/--music and -a/--animation flags that choose which kind of new sequence to
 * create.
 */
using CommandLine;
using System.Collections.Generic;

namespace ZenriVel.Sequencer;

/// <summary>
/// Command line options parser for edit_sequence
/// </summary>
public sealed class EditSequenceOptions
{
    #region Positional options

    [Value(0, MetaName = "File to edit", Required = false)]
    public IEnumerable<string>? Filepaths { get; set; }

    #endregion

    #region Other options

    [Option('m', "music", Required = false, HelpText = "Creates a new musical sequence")]
    public bool Musical { get; set; }

    [Option('a', "animation", Required = false, HelpText = "Creates a new animation sequence")]
    public bool Animation { get; set; }

    #endregion
}
