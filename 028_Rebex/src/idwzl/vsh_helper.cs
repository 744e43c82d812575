/*
 * Runs a small virtual shell over the session's virtual file system. The constructor reads
 * hostname, title, prompt and welcome text from the server configuration. DoProcess runs a single
 * command line when one is given; otherwise it offers "sh" to the server's own DoCommand, and if
 * that declines, it prints the welcome text and loops prompting, reading and passing each line to
 * ParseCommand until "exit" or end of input. ParseCommand splits a line on ';', offers each
 * command to DoCommand first, then to built-ins or to sh_helper and vscp_helper run through
 * session.Push, and stores each exit code in the "?" variable.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Rebex;
using Rebex.IO;

namespace idwzl
{
    internal class vsh_helper : sh_base
    {
        private readonly Session session;
        
        private readonly ProtocolServerDetails ps;
        private readonly VirtualFileSystem vfs;
        private readonly VirtualPathCommon tokens;
        
        /// <summary>
        /// Command line given at creation; when non-null, only it is run and no prompt is shown.
        /// </summary>
        private readonly string vshCmdLine;
        
        private readonly string hostname, title, prompt, welcome_msg;
        /// <summary>
        /// Set when SSH_CLIENT starts with "WinSCP"; ParseCommand then strips the wrapper text from
        /// logged commands.
        /// </summary>
        private readonly bool winscpTerm;

        public vsh_helper(Session session, ProtocolServerDetails details, string command) :
            base(session)
        {
            this.session = session;
            this.vshCmdLine = command;
            this.ps = details;
            
            this.vfs = session.Vfs;
            this.tokens = vfs.GetPathTokens();
            
            hostname = details.GetConfigValue(ManagementOptions.Hostname, "localhost");
            title = details.GetConfigValue(ManagementOptions.Title, "Example Virtual Shell");
            // Named placeholders become format slots 0 to 2 for outPrompt: user login, hostname
            // and current path. Example: the default becomes "{0}@{1}:{2}$ ".
            prompt = details.GetConfigValue(ManagementOptions.Prompt, "{USERNAME}@{HOSTNAME}:{CURRENTPATH}$ ")
                .Replace("{USERNAME}", "{0}")
                .Replace("{HOSTNAME}", "{1}")
                .Replace("{CURRENTPATH}", "{2}");

            // The help hint is added only when session.TryCommand accepts "help", the same check
            // ParseCommand applies before running a built-in.
            string help_msg = session.TryCommand("help") ? 
                "\nFor a list of supported commands, type 'help'."
                : "";
            
            // The custom or the default welcome option is read depending on the session; both
            // default to the title text with the optional help hint.
            ManagementOptions msg_option = session.CustomWelcome ? ManagementOptions.CustomWelcome : ManagementOptions.DefaultWelcome;
            welcome_msg = details.GetConfigValue(
                msg_option, 
                string.Format("Welcome to {0}!{1}", title, help_msg));
            
            // An empty configured welcome suppresses the welcome entirely.
            if (welcome_msg == string.Empty)
                welcome_msg = null;
            
            string ssh_client;
            session.Environment.TryGetValue("SSH_CLIENT", out ssh_client);
            if (ssh_client != null && ssh_client.StartsWith("WinSCP", StringComparison.Ordinal))
                winscpTerm = true;
        }
        
        override protected void DoProcess()
        {
            try
            {
                // "?" holds the last exit code and "0" the shell name, so both are set before any
                // command runs.
                session.Environment["?"] = "0";
                session.Environment["0"] = "-sh";
                
                int cmd_exit;
                if (vshCmdLine != null)
                {
                    ParseCommand(vshCmdLine, out cmd_exit);
                    outExit(cmd_exit);
                    return;
                }

                CommandProcessor work;
                // The server may handle "sh" itself by supplying either a processor to push or an
                // exit code; in both cases the interactive loop is skipped.
                if (ps.DoCommand(session, this, "sh", null, out cmd_exit, out work))
                {
                    if (work != null)
                    {
                        session.Push(work);
                    }
                    else
                    {
                        outExit(cmd_exit);
                    }
                    return;
                }


                if (welcome_msg != null)
                    outRaw(welcome_msg);
                
                StringBuilder line = new StringBuilder();
                // An empty command just shows the prompt again; the loop ends when ParseCommand
                // returns false for exit.
                do
                {
                    outPrompt();
                    line.Length = 0;
                    // Reads one logical command: null input ends the shell without the farewell,
                    // an empty line ends the command, and a line ending in '\' is joined with the
                    // next after dropping the backslash, with "> " as the continuation prompt.
                    // Example: "ls \" then "dir" gives "ls dir".
                    while (true)
                    {
                        string l = inRaw();
                        if (l == null)
                            return;
                        
                        if (l.Length == 0)
                            break;
                        
                        // allow multiline commands by escaping LF using '\';
                        line.Append(l);
                        if (line[line.Length - 1] != '\\')
                            break;
                        
                        line.Remove(line.Length - 1, 1);
                        ioRaw("> ");
                    }

                } while (line.Length == 0 || ParseCommand(line.ToString(), out cmd_exit));

                outRaw("Disconnecting...");
            }
            catch (FilesystemException ex)
            {
                // File system errors end the shell; they are logged and not shown to the user.
                ps.Log(LogLevel.Info, "Filesystem access error: {0}", ex.Message);
            }
        }

        private void outPrompt()
        {
            // Without a terminal, no prompt is written.
            if (Terminal != null)
            {
                string path = session.Path;
                // Paths over 32 characters are shortened to the first 14, "..." and the last 15,
                // 32 in total. Example: a 40-character path keeps characters 0 to 13 and 25 to 39.
                if (path.Length > 32)
                    path = path.Substring(0, 14) + "..." + path.Substring(path.Length - 15);
                
                ioRaw(prompt, ps._ps_user_login, hostname, path);
            }
        }

        private bool ParseCommand(string s_line, out int s_cmd_exit)
        {
            String buf = s_line;
            // The wrapper is stripped from buf only, which is used for the log line; the parsing
            // below works on s_line.
            if (winscpTerm)
            {
                const string begin = "echo \"WinSCP: this is begin-of-file\" ;";
                const string end = " ; echo \"WinSCP: this is end-of-file:$?\"";
                if (buf.EndsWith(end, StringComparison.Ordinal))
                    buf = buf.Substring(0, buf.Length - end.Length);
                if (buf.StartsWith(begin, StringComparison.Ordinal))
                    buf = buf.Substring(begin.Length);
                ps.Log(LogLevel.Info, "Executing command (WinSCP): {0}", buf);
            } else
            {
                ps.Log(LogLevel.Info, "Executing command: {0}", buf);
            }
            
            StringBuilder q_build = new StringBuilder();
            int cmd_i = 0;
            s_cmd_exit = 0;
            // Each pass handles one ';'-separated command. Example: "cd /tmp; ls -l" runs "cd"
            // with "/tmp", then skips the leading space and runs "ls" with "-l".
            while (cmd_i < s_line.Length)
            {
                while (cmd_i < s_line.Length && s_line[cmd_i] == ' ')
                    cmd_i++;
                
                
                // The command name ends at the first space or ';', whichever comes first.
                int t_len = s_line.IndexOfAny(new char[] { ' ', ';' }, cmd_i);
                if (t_len < 0)
                    t_len = s_line.Length;
                
                string q_cmd = s_line.Substring(cmd_i, t_len - cmd_i);


                // parse params
                bool quotes = false;
                q_build.Length = 0;
                // If the name ended at ';', the index stays on it so the parameter loop stops at
                // once with no parameters; otherwise the separating space is skipped.
                cmd_i = (t_len < s_line.Length && s_line[t_len] == ';') ? t_len : t_len + 1;

                while (cmd_i < s_line.Length)
                {
                    char c = s_line[cmd_i];
                    cmd_i++;
                    
                    bool stop = false;
                    // Quote characters toggle the quoted state and are kept for CmdLineParser; a
                    // ';' outside quotes ends the command and is not kept.
                    switch (c)
                    {
                        case '"':
                        {
                            quotes = !quotes;
                            q_build.Append(c);
                            break;
                        }

                        case ';':
                        {
                            stop = !quotes;
                            break;
                        }

                        default:
                        {
                            q_build.Append(c);
                            break;
                        }
                    }

                    if (stop)
                        break;
                }
                
                
                // parse options
                int exit_status = 0;
                // Two parsers over the same text and environment, differing only in the flag;
                // q_work goes to the server's DoCommand, q_p to the built-ins and helpers.
                CmdLineParser q_p = new CmdLineParser(q_build, session.Environment, true);
                CmdLineParser q_work = new CmdLineParser(q_build, session.Environment, false);
                
                CommandProcessor work;
                // The server's DoCommand gets the first chance; when it returns true, its exit
                // status and any processor are used and the built-ins are skipped.
                bool r = ps.DoCommand(session, this, q_cmd, q_work, out exit_status, out work);


                if (!r)
                {
                    string orig_s_cmd = q_cmd;
                    // A name that session.TryCommand rejects is set to null, so it reaches the
                    // default branch and is reported as not supported under its original name.
                    if (!session.TryCommand(q_cmd))
                        q_cmd = null;
                    
                    switch (q_cmd)
                    {
                        case "": break;

                        case "rcp":
                        case "scp":
                        {
                            work = new vscp_helper(session, q_p);
                            break;
                        }
                        
                        case "set":      cmd_set(q_p);      break;
                        case "echo":     cmd_echo(q_p);     break;

                        case "help":     
                        {
                            outRaw("Supported commands:");
                            outRaw(" whoami  uname   hostname");
                            outRaw(" echo    mv      rm");
                            outRaw(" pwd     mkdir   rmdir");
                            outRaw(" dir     cp      ls");
                            outRaw(" groups  cd      set");
                            outRaw(" exit    help");
                            break;
                        }

                        case "pwd":      outRaw(session.Path);      break;
                        case "whoami":   outRaw(session.Username);  break;
                        case "groups":   outRaw(ps._ps_group_login ?? "users"); break;
                        
                        case "exit": 
                        {
                            // exit returns at once, so later ';' commands on the line are not run
                            // and "?" is not updated.
                            return false;
                        }

                        case "cd": 
                        {
                            exit_status = cmd_cd(q_p); 
                            break;
                        }

                        case "dir":
                        case "ls":
                        case "rm":
                        case "mv":
                        case "mkdir":
                        case "rmdir":
                        case "cp":
                        case "passwd":
                        {
                            work = new sh_helper(session, ps, q_cmd, q_p);
                            break;
                        }

                        case "uname":    outRaw(title);             break;
                        case "hostname": outRaw(hostname);          break;

                        default:
                        {
                            outRaw("-sh: Command '{0}' not supported.", orig_s_cmd);
                            exit_status = 127;
                            break;
                        }
                    }
                    
                }
                
                // A processor from DoCommand or a built-in runs via session.Push, whose result
                // becomes the exit code.
                if (work != null)
                    exit_status = session.Push(work);

                s_cmd_exit = exit_status;
                session.Environment["?"] = exit_status.ToString();
            }
            
            return true;
        }
        
        private void cmd_set(CmdLineParser p)
        {
            // All variables are printed only when called without operands; with operands nothing
            // is printed.
            if (p.Params.Count != 0)
                return;
            
            foreach (string name in session.Environment.Keys)
                outRaw("{0}={1}", name, session.Environment[name]);
        }
        
        private void cmd_echo(CmdLineParser p)
        {
            // Operands are written separated by single spaces and followed by one newline; with no
            // operands just an empty line is printed.
            for (int i = 0; i < p.Params.Count; i++)
            {
                string r = p.Params[i];
                if (i > 0)
                    ioRaw(" ");
                
                ioRaw(r);
            }

            outRaw("");
        }
        
        private int cmd_cd(CmdLineParser p)
        {
            try
            {
                string new_dir;
                
                // With no operand, the target is the server's root path; otherwise the operand is
                // resolved against the current path.
                if (p.Params.Count == 0)
                {
                    new_dir = ps.GetRootPath();
                }
                else
                {
                    new_dir = tokens.CombinePath(session.Path, p.Params[0]);
                }


                FileSystemItem item = vfs.FindItem(new_dir);
                // A missing or non-folder target prints a message and returns 1 without changing
                // the path.
                if (item == null || item.ItemType != ItemType.Folder)
                {
                    outRaw("cd: No such directory.");
                    return 1;
                }
                
                // The stored path is made by CombinePath from the resolved path and "../" plus the
                // found item's own Name, rather than taken from the operand text.
                session.Path = tokens.CombinePath(new_dir, "../" + item.Name);
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception is printed and returned as code 127.
                outRaw(ex.Message);
                return 127;
            }
        }
    }
}
