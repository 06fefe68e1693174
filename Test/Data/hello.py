response.Write("Hello from Python, " + get["name"])
