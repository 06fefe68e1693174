write(get.Count + 1); write(" " + (1.5 + 2) + " " + response.Encoding.WebName)
writeline(Math.PI)
