namespace RientroForms
{
    public interface IFileName
    {
        /// <summary>
        /// In FileName, splitDir puts "A0042" under "A004", but "A1" stays unsplit.
        /// </summary>
        string Get(string code, bool splitDir, bool encrypted);
    }
}
