write("before"); shout("never")
