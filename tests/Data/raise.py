raise ValueError("the page gave up")
