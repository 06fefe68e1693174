(display "before" response)
(display (shout "never") response)
