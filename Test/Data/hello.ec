write("Hello from ECLang, " + get["name"])
