// log4net reads its setup (the rolling log file logs/ProcessOrganizer.log) from the program's App.config, the
// log4net section, when the program first asks for a logger.
[assembly: log4net.Config.XmlConfigurator]
